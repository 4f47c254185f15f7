using UnityEngine;

public class destoybullet : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // The object is removed about two seconds after its first Update.
        Destroy(gameObject,2f);

		
	}
}
