/*
 * Pickup that activates the assigned pistol when the player touches it, then deactivates itself so
 * it can only be collected once.
 */
using UnityEngine;

public class pistolpicku : MonoBehaviour 
{

	public GameObject pistol;

	private void OnTriggerEnter(Collider other)
		{
			
			if(other.gameObject.tag=="Player")
			{
				pistol.SetActive(true);
				
				gameObject.SetActive(false);
			}
	}

}
