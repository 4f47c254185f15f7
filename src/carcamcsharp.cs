using UnityEngine;

/// <summary>
/// Sits beside pausebt in the play scene. car1 holds the four cars; the one stored in "Mycar" by
/// the car screen is shown and driven, the others are hidden before any car's Start runs.
/// </summary>
public class carcamcsharp : MonoBehaviour {

	public GameObject[] car1;

	void Awake () {
		for (int i = 0; i < car1.Length; i++) {
			car1[i].SetActive (i == PlayerPrefs.GetInt ("Mycar"));
		}
	}
}
