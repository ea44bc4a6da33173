/*
 * Each frame faces the object tagged port. Within 5 units it sets Board.totalkilled to 100 and
 * deactivates, which ends its updates.
 */
using UnityEngine;

public class lookatport : MonoBehaviour {
	
	
	private Transform portpos;
	
	
	void Update ()
	{

			portpos = GameObject.FindWithTag("port").transform;

		
		transform.LookAt(portpos.position);
		
		float dis = Vector3.Distance(transform.position, portpos.position);
		
		if (dis < 5)
		{
			Board.totalkilled = 100;
			gameObject.SetActive(false);
		}
		
	}
}
