/*
 * When an object tagged "Player" enters the trigger, finds the object tagged "MainCamera" and
 * calls sirenon on its playsound component.
 */
using UnityEngine;
using UnityEngine.UI;

public class cctvdetect : MonoBehaviour
{
	public Image handle;

	public AudioSource siren;

	private void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player")
		{
			GameObject gameObject = GameObject.FindWithTag("MainCamera");
			gameObject.GetComponent<playsound>().sirenon();
		}
	}
}
