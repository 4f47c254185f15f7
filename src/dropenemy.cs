/*
 * Walks this object toward the scene object named "droppos" at 0.5 units per second, facing it
 * each frame. Once closer than 1 unit it disables droppos' parent, sets Board.levelbool and
 * destroys every object tagged "enemy"; this repeats each frame while it stays in range.
 */
using UnityEngine;

public class dropenemy : MonoBehaviour {
	
	Transform target;
    float dis;
	
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {



        target = GameObject.Find("droppos").transform;
        transform.LookAt(target);
        dis = Vector3.Distance(transform.position, target.position);
        transform.position = Vector3.MoveTowards(transform.position, target.position, 0.5f * Time.deltaTime);

        if (dis < 1)
        {

            target.transform.parent.gameObject.SetActive(false);
            Board.levelbool = true;
         
			GameObject[] AllEnemys = GameObject.FindGameObjectsWithTag("enemy");
			
			foreach (GameObject AllEnemy in AllEnemys)
			{
				 Destroy(AllEnemy);
			}
			
			

        }

	
	}
}
