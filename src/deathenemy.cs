using UnityEngine;
using System.Collections;

public class deathenemy : MonoBehaviour {
	public Animation enemy;
	public static int killed;
	bool dying;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// A particle hit plays "shock". Four seconds after the first hit it adds one to Board.killed
	/// and destroys this object; later hits start no second count.
	/// </summary>
	void OnParticleCollision(GameObject other){
		enemy.GetComponent<Animation>().Play("shock");
		
		if (!dying) { dying = true; StartCoroutine ("deathdelay"); }
	}
	IEnumerator deathdelay(){
		yield return new WaitForSeconds(4f);
		Board.killed ++;
		Destroy (this.gameObject);
	}
}
