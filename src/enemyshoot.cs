using UnityEngine;

/// <summary>
/// On each gangster. p_cardrive enables it when the shootout starts; while enabled, the gangster
/// fires back at once and then every few seconds through the runbullet on its own object.
/// </summary>
public class enemyshoot : MonoBehaviour {

	const float firerate = 3f;
	float wait;

	// Update is called once per frame
	void Update () {
		wait -= Time.deltaTime;
		if (wait <= 0) {
			GetComponent<runbullet> ().runbull ();
			wait = firerate;
		}
	}
}
