/*
 * Rocket launcher pickup. When the player touches it, it shows the aim reticle, stores swapgun 5,
 * activates the launcher and hides itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class rpgscript : MonoBehaviour 
{
	
	public RawImage target;
	public GameObject rpg;
	public GameObject ar2;
	
	private void OnTriggerEnter (Collider col)
	{
		if(col.gameObject.tag=="Player")
		{
			target.enabled = true;
			PlayerPrefs.SetInt("swapgun",5);
			rpg.SetActive(true);
			gameObject.SetActive(false);
		}
	}
	
}
