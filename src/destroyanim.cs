using UnityEngine;

public class destroyanim : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		// The object is removed about 1.2 seconds after its first Update.
		Destroy(gameObject,1.2f);
		
		
	}
}
