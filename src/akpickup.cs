/*
 * When an object tagged "Player" enters the trigger, activates the ak47 object and hides this
 * pickup.
 */
using UnityEngine;

public class akpickup : MonoBehaviour
{
	public GameObject ak47;

	private void Update()
	{
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			ak47.SetActive(true);
			base.gameObject.SetActive(false);
		}
	}
}
