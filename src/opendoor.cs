/*
 * Once Board.totalkilled reaches 2, a player entering plays the door animation, and two seconds
 * later the counter goes up by one. Each qualifying entry adds another.
 */
using UnityEngine;
using System.Collections;

public class opendoor : MonoBehaviour {
	
	
	
	
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player" && Board.totalkilled >= 2)
		{
			GetComponent<Animation>().Play("door");
			
			StartCoroutine("animdelay");
			
		}
	}
	
	
	IEnumerator animdelay ()
	{
		yield return new WaitForSeconds (2.0f);
		
		Board.totalkilled++;
		
	}
}
