using UnityEngine;
using System.Collections;

public class deathenemy : MonoBehaviour {
	public Animation enemy;
	public static int killed;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// A particle hit plays "shock". Four seconds later it adds one to Board.killed and destroys
	/// this object.
	/// </summary>
	void OnParticleCollision(GameObject other){
		enemy.GetComponent<Animation>().Play("shock");
		
		StartCoroutine ("deathdelay");
	}
	IEnumerator deathdelay(){
		yield return new WaitForSeconds(4f);
		Board.killed ++;
		Destroy (this.gameObject);
	}
}
