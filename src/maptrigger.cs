/*
 * Sets Board.totalkilled to 50 when the player touches it, then deactivates itself.
 */
using UnityEngine;

public class maptrigger : MonoBehaviour {
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			Board.totalkilled =50;
			gameObject.SetActive(false);
			
		}
	}

}
