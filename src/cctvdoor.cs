/*
 * Plays the doorcctv animation when the player enters, but only while Level is 8.
 */
using UnityEngine;

public class cctvdoor : MonoBehaviour 
{

	
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player" && PlayerPrefs.GetInt ("Level") == 8)
		{
			GetComponent<Animation>().Play("doorcctv");	
		}
	}
}
