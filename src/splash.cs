/*
 * Splash screen buttons: play loads "choosecar", exit shows a confirmation canvas whose yes quits
 * and no hides it, and privacy opens a web page.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class splash : MonoBehaviour {
	public Canvas ExitC;

	public void play () {

		SceneManager.LoadScene ("choosecar");

	}

	public void Exit_Click()
	{
		ExitC.GetComponent<Canvas>().enabled = true;
	}

	public void PrivacyPolicyClick()
	{
		Application.OpenURL ("http://studio.example/Games_Privacy_policy.php");
	}

	public void Exit_Yes()
	{
		Application.Quit ();
	}

	public void Exit_No()
	{
		ExitC.GetComponent<Canvas>().enabled = false;
	}
}
