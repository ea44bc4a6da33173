/*
 * Makes this character face the object tagged "Player" every frame. On levels 7 to 14 only, it
 * runs toward the player until within 2 units, then idles.
 */
using UnityEngine;

public class friendfolllow : MonoBehaviour 
{
void Start () 
	{
	
	}

	private Transform player;
	void Update () 
	{
		player=GameObject.FindWithTag("Player").transform;
	
		float dist=Vector3.Distance(transform.position,player.position);
	
		transform.LookAt(player);
		if(PlayerPrefs.GetInt("Level")==7 || PlayerPrefs.GetInt("Level")==8 || PlayerPrefs.GetInt("Level")==9 || PlayerPrefs.GetInt("Level")==10 || PlayerPrefs.GetInt("Level")==11 || PlayerPrefs.GetInt("Level")==12  || PlayerPrefs.GetInt("Level")==13  || PlayerPrefs.GetInt("Level")==14){
	
		if(dist>2)
		{
		// MoveTowards never overshoots the target and moves at most 2 units per second.
		transform.position=Vector3.MoveTowards(transform.position,player.position,2f* Time.deltaTime);
		
		GetComponent<Animation>().Play("run");
		}
		
	
	
		else
		{
		GetComponent<Animation>().Play("idle");
	
		}
	}
	

	}
}
