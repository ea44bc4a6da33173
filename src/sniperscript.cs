/*
 * Sniper spot trigger. When the player enters, it hides the player's body, weapon and joystick,
 * disables movement and player rotation, and gives rotation to the camera. It zooms the camera to
 * a field of view of 10 with a level world rotation, shows the scope images and deactivates
 * itself. A field of view of 10 is the value pausebt.zoomsniper reads to leave scope mode, and
 * rotateobject drops its drag speed to 6 at that value.
 */
using UnityEngine;
using UnityEngine.UI;

public class sniperscript : MonoBehaviour 
{

	public GameObject bindhip;
	public GameObject polysurface;
	public GameObject maincam;
	public GameObject mainplayer;
	public RawImage scope;
	public RawImage target;
	public RawImage sniper;
	public GameObject ar2;
	public RawImage snip;
	public GameObject jostik;
	
	private void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag=="Player")
		{
		
			bindhip.SetActive(false);
			polysurface.SetActive(false);
			ar2.SetActive(false);
			jostik.SetActive(false);
			mainplayer.GetComponent<Controller3DExample>().enabled = false;
			mainplayer.GetComponent<rotateobject>().enabled = false;
			maincam.GetComponent<rotateobject>().enabled = true;
			maincam.GetComponent<Camera>().fieldOfView = 10;
			maincam.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
			scope.enabled = true;
			target.enabled = false;
			sniper.enabled= true;
			snip.enabled= true;
			gameObject.SetActive(false);
		}
		
	}

}
