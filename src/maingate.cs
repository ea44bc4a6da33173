/*
 * When the player leaves the trigger on Level 10 with gates[0] inactive, sets Board.totalkilled to
 * 50 and deactivates.
 */
using UnityEngine;

public class maingate : MonoBehaviour {
	public GameObject[] gates;

	void OnTriggerExit (Collider col)
	{
		if(col.gameObject.tag == "Player" &&  PlayerPrefs.GetInt("Level") == 10 && !gates[0].activeSelf)
		{	
			Board.totalkilled = 50;
			gameObject.SetActive(false);
		}
	}
	
}
