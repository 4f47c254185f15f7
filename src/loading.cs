using UnityEngine;

public class loading : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
        // The level is stored by the level screen; goes straight on to the play scene.
        Application.LoadLevel("playarea");
    }
	
}
