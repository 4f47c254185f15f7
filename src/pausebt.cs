/*
 * Runs the in-game pause menu, the gear stick button and the ways out of the play scene. Start
 * sets the static toggle1 back to true, then stops or starts the background music on the "SOUND"
 * object according to the saved "sound" setting. Pausing freezes time, shows the pause canvas and
 * mutes all audio, and PlayClick undoes those three steps. Chooselevel, restart and Home set time
 * back to normal, move the AudioListener from the RCC_Camera's object onto the sound object, load
 * a scene and restore the volume.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
public class pausebt : MonoBehaviour   {

	public Canvas pause;

	public RawImage GearButton;            // The gear changing button.
	/// <summary>
	/// Static, so its value lasts across scene loads until Start sets it again.
	/// </summary>
	public static bool toggle1 = true;
	/// <summary>
	/// 0 means the stick shows first gear and 1 means reverse.
	/// </summary>
	private int Gear;

	void Start () {

		toggle1 = true;
		// PlayerPrefs.GetInt returns 0 for a key that was never saved, so music is off until a
		// nonzero value is stored.
		if (PlayerPrefs.GetInt ("sound") == 0) {
			GameObject BGSoundGB = GameObject.Find ("SOUND");
			BGSound r = BGSoundGB.GetComponent<BGSound> ();
			// Stop background music
			r.StopSplashBG ();
			r.StopPlayBG ();
		} else {
			GameObject BGSoundGB = GameObject.Find ("SOUND");
			BGSound r = BGSoundGB.GetComponent<BGSound> ();
			r.StopSplashBG ();
			r.StartPlayBG ();

		}
			Gear = 0;

	}

	// Update is called once per frame
	void Update () {

	}

	public void PausePlayClick()
	{
		// A second press while already paused does nothing.
		if (Time.timeScale > 0)
		{
			Time.timeScale = 0;
			pause.GetComponent<Canvas>().enabled = true;
			AudioListener.volume = 0F;
		}
	}

	public void PlayClick()
	{
		pause.GetComponent<Canvas>().enabled = false;
		Time.timeScale = 1;
		AudioListener.volume = 1F;
	}

	public void togglechange ()      // Gear changing button.
	{
		// Example: with Gear at 0, the pivot moves to (0.5, 1), gear -1 (reverse) is requested and
		// Gear becomes 1. The next press sets the pivot to (0.5, -0.1), requests gear 0 and sets
		// Gear back to 0.
		if (Gear == 0) {
			GearButton.GetComponent<RectTransform>().pivot = new Vector2 (0.5f, 1);   // Change the pivot of Gear Stick.
			// The car chosen on the car screen ("Mycar") is the car1 entry that receives the gear change.
			GetComponent<carcamcsharp> ().car1[PlayerPrefs.GetInt ("Mycar")].GetComponent<RCC_CarControllerV3> ().StartCoroutine ("ChangingGear", -1);  // Reverse gear.
			Gear = 1;
		} else if (Gear == 1) {
			GearButton.GetComponent<RectTransform>().pivot = new Vector2 (0.5f, -0.1f);  // Change the pivot of Gear Stick.
			GetComponent<carcamcsharp> ().car1[PlayerPrefs.GetInt ("Mycar")].GetComponent<RCC_CarControllerV3> ().StartCoroutine ("ChangingGear", 0);   // First gear.
			Gear = 0;
		}
	}

	public void Chooselevel()
	{
		// Time is unfrozen first so the next scene does not start paused.
		Time.timeScale = 1;
		GameObject soundGB = GameObject.Find("SOUND");
		BGSound r = soundGB.GetComponent<BGSound>();
		if (soundGB) {
			Destroy (FindObjectOfType<RCC_Camera> ().gameObject.GetComponent<AudioListener> ());
			r.gameObject.AddComponent<AudioListener> (); } 
		GameObject addsGB = GameObject.Find("adds");
		GoogleMobileAdsDemoScript addsadd = addsGB.GetComponent<GoogleMobileAdsDemoScript>();
		// Calls showI on the "adds" object before the level chooser loads.
		addsadd.showI();
		SceneManager.LoadScene("chooselevel");
		// Pausing set the volume to 0, so it is turned back up here.
		AudioListener.volume = 1F;
	}

	public void restart()
	{
		Time.timeScale = 1;
		GameObject soundGB = GameObject.Find("SOUND");
		BGSound r = soundGB.GetComponent<BGSound>();
		if (soundGB) {
			Destroy (FindObjectOfType<RCC_Camera> ().gameObject.GetComponent<AudioListener> ());
			r.gameObject.AddComponent<AudioListener> (); } 
		SceneManager.LoadScene("playarea");
		AudioListener.volume = 1F;
	}


	public void Home()
	{
		Time.timeScale = 1;
		GameObject soundGB = GameObject.Find("SOUND");
		BGSound r = soundGB.GetComponent<BGSound>();
		if (soundGB) {
			Destroy (FindObjectOfType<RCC_Camera> ().gameObject.GetComponent<AudioListener> ());
			r.gameObject.AddComponent<AudioListener> (); } 
		SceneManager.LoadScene("choosecar");
		AudioListener.volume = 1F;
	}

	public void moregame()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Zenrofen+Studios");
	}
}
