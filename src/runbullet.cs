using UnityEngine;
using System.Collections;

public class runbullet : MonoBehaviour {
	public GameObject projectile;      // Bullet prefab.
	public GameObject bullpos;         // Firing position.
	public Animation police;           // policecar with animation playing animation clip.
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void runbull()
	{
		StartCoroutine ("gobullet");
	}

	/// <summary>
	/// Each call plays "fire" and spawns one bullet at bullpos with its rotation. Calls do not wait
	/// for each other.
	/// </summary>
	IEnumerator gobullet()          // Shoots a bullet, waits a second and then stops the coroutine.
	{
		police.GetComponent<Animation> ().Play ("fire");    // Play the animation clip.
		GameObject.Instantiate (projectile, bullpos.transform.position, bullpos.transform.rotation);  // Instantiate the bullet prefab.
		// The wait only delays this coroutine's end and does not limit firing rate.
		yield return new WaitForSeconds (1);
		StopCoroutine ("gobullet");   //stop the coroutine.
	}
}
