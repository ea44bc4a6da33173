/*
 * Police character that turns toward the object named mainplayer and plays its run animation each
 * frame it is within 5 units.
 */
using UnityEngine;

public class policeai : MonoBehaviour 
{

	private Transform player;
	private float distance;
	public Animation police;
	
	private void Update ()
	{
		player = GameObject.Find ("mainplayer").transform;
		distance = Vector3.Distance (transform.position, player.position);
		
		if (distance < 5)
		{
			transform.LookAt (player);
			
			police.Play("run");
		}
	}
	

}
