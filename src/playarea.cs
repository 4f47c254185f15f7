using UnityEngine;
using UnityEngine.SceneManagement;
public class playarea : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The "playarea" scene must be in the build settings for loading by name.
	/// </summary>
	public void restart()
	{
		AudioListener.volume = 1;
		SceneManager.LoadScene("playarea");
	}
}
