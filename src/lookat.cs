/*
 * Each frame finds the object named friend and faces it. Within 2 units it sets Board.totalkilled
 * to 100.
 */
using UnityEngine;

public class lookat : MonoBehaviour {
	
	
	private Transform go;
	
	
	void Update ()
	{

			go = GameObject.Find("friend").transform;
		
		
		
		
		
		transform.LookAt(go);
		
		float dis = Vector3.Distance(go.position, transform.position);
		
		if (dis < 2)
		{
			Board.totalkilled = 100;
		}
		
	}
}
