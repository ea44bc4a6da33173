/*
 * Plays the door's Door animation when a Player-tagged collider enters its trigger, on levels 5
 * and 7 only.
 */
using UnityEngine;

public class opendoor2 : MonoBehaviour 
{

	private void OnTriggerEnter (Collider col)
	{
	
		
	if(col.gameObject.tag=="Player")
		{
			if(PlayerPrefs.GetInt("Level")==5||PlayerPrefs.GetInt("Level")==7)
			{
				GetComponent<Animation>().Play("Door");
			}
		}
	}
	

}
