/*
 * Shows the button image only while the player is inside the trigger. Pressing the button sets
 * Board.totalkilled to 100, hides the image and deactivates this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class cctvoff : MonoBehaviour {
	public  RawImage cctvbt;


	
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			cctvbt.enabled  = true;
			
		}
	}
	void OnTriggerExit(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			cctvbt.enabled  = false;
			
		}
	}


	public void cctvbutton ()
	{
		Board.totalkilled = 100;
		cctvbt.enabled = false;
		gameObject.SetActive(false);

	}


}
