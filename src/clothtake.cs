/*
 * Sets Board.totalkilled to 100 when the player touches it, then deactivates itself.
 */
using UnityEngine;

public class clothtake : MonoBehaviour {
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			Board.totalkilled =100;
			gameObject.SetActive(false);
			
		}
	}

}
