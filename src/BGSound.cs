using UnityEngine;

/// <summary>
/// Menu music, play music, police siren and engine start, on the object named "SOUND". Each plays
/// through an AudioSource that the scene gives it. The object is kept across scene loads and holds
/// the AudioListener whenever no car camera does.
/// </summary>
[RequireComponent(typeof(AudioListener))]
public class BGSound : MonoBehaviour {

	public AudioSource SplashBG;
	public AudioSource PlayBG;
	public AudioSource PoliceSiren;
	public AudioSource EngineStart;

	void Awake () {
		DontDestroyOnLoad (gameObject);
	}

	// A track that is already playing goes on without restarting.
	public void StartSplashBG () {
		if (!SplashBG.isPlaying)
			SplashBG.Play ();
	}

	public void StopSplashBG () {
		SplashBG.Stop ();
	}

	public void StartPlayBG () {
		if (!PlayBG.isPlaying)
			PlayBG.Play ();
	}

	public void StopPlayBG () {
		PlayBG.Stop ();
	}

	public void policesire () {
		if (!PoliceSiren.isPlaying)
			PoliceSiren.Play ();
	}

	public void policesirestop () {
		PoliceSiren.Stop ();
	}

	// Plays the engine start once each time it is called.
	public void EngineStartEfect () {
		EngineStart.Play ();
	}
}
