/*
 * Walks this object toward the scene object named "target" at 0.5 units per second, facing it each
 * frame. Once within 1 unit it clears p_cardrive.carani and destroys every object tagged "enemy",
 * repeating each frame while in range.
 */
using UnityEngine;

public class getincar : MonoBehaviour {

    Transform target;
    float dis;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


              
        target = GameObject.Find("target").transform;
        transform.LookAt(target);
        dis = Vector3.Distance(transform.position, target.position);
        transform.position = Vector3.MoveTowards(transform.position, target.position, 0.5f * Time.deltaTime);

        if (dis < 1)
        {
            p_cardrive.carani = false;
            
            GameObject[] AllEnemys = GameObject.FindGameObjectsWithTag("enemy");
			
			foreach (GameObject AllEnemy in AllEnemys)
			{
				 Destroy(AllEnemy);
			}

        }

	
	}
}
