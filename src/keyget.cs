/*
 * Adds one to Board.totalkilled when the player touches it, then deactivates itself.
 */
using UnityEngine;

public class keyget : MonoBehaviour {
	
	
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			Board.totalkilled++;
			gameObject.SetActive(false);
			
		}
	}
}
