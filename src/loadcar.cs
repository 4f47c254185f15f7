using UnityEngine;

public class loadcar : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
        // Goes straight to the car selection scene on start.
        Application.LoadLevel("choosecar");
    }
	
}
