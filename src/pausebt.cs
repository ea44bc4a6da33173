/*
 * Runs the in-game pause, restart and home buttons, a gear-button toggle and the sniper zoom, and
 * plays hit sounds when enemy punch or kick colliders reach this object. Pause and restart work
 * through Time.timeScale: pausing sets it to 0 and shows the pause canvas, while PlayClick and
 * restart set it back to 1. zoomsniper switches between two camera states keyed on the field of
 * view. While scoped it hides the player's body, weapon and joystick, and on the way out it
 * restores them with a fixed camera pose.
 */
using UnityEngine;
using UnityEngine.UI;

public class pausebt : MonoBehaviour 
{
	
	/// <summary>
	/// Static, so one value is shared by every instance and is kept across scene loads.
	/// togglechange sets it to true when it moves the gear pivot to y -0.1 and to false at y 1.1.
	/// </summary>
	public static bool toggle1=true;
	public Canvas pause;
	public AudioClip bang;
	public AudioClip bang2;
	public GameObject bindhip;
	public GameObject polysurface;
	public GameObject maincam;
	public GameObject mainplayer;
	public RawImage scope;
	public RawImage target;
	public RawImage sniper;
	public GameObject ar2;
	public GameObject jostik;
	

	/// <summary>
	/// Stops the splash music and turns off the SOUND object's AudioListener, only if a SOUND
	/// object exists in the scene.
	/// </summary>
	private void Awake()
	{
		GameObject sound = GameObject.Find("SOUND");
				if(sound)
				{
					sound.GetComponent<BGSound>().StopSplashBG();
					sound.GetComponent<AudioListener>().enabled = false;
				}
	}

	public void PausePlayClick()
    {
         
        // A press while already paused (timeScale 0) does nothing.
        if(Time.timeScale >0.0f)
        {
         
            Time.timeScale=0.0f;
            pause.enabled = true;
			

        }
	
		
    }
    public void PlayClick()
    {

        pause.enabled= false;
        
        Time.timeScale = 1.0f;
    }

	public void togglechange()
	{

		GameObject gg = GameObject.Find("geerbutton");

		// Acts only when the pivot holds one of the two values this method writes; any other pivot
		// is left unchanged and toggle1 keeps its value.
		if(gg.GetComponent<RectTransform>().pivot == new Vector2(0.5f,-0.1f))
		{
			gg.GetComponent<RectTransform>().pivot = new Vector2(0.5f, 1.1f);
			toggle1 = false;
		}

		else if(gg.GetComponent<RectTransform>().pivot == new Vector2(0.5f,1.1f))
		{
			gg.GetComponent<RectTransform>().pivot = new Vector2(0.5f, -0.1f);
			toggle1 = true;
		}

	}
	
	public void restart()
		{
			// Loading a scene does not reset Time.timeScale, so it is set back to 1 first;
			// otherwise a restart from the pause menu would begin frozen.
			Time.timeScale = 1.0f;
			Application.LoadLevel("playarea");
		}
	
	public void Home()
	{
		// Calls showI on the ads object's component before loading level select; without an object
		// named ads, Find returns null and the next line throws.
		GameObject ad = GameObject.Find("ads");
		GoogleMobileAdsDemoScript adsdemo = ad.GetComponent<GoogleMobileAdsDemoScript>();
		adsdemo.showI();
		Application.LoadLevel("levelselect");
		}

	private void OnTriggerEnter (Collider col)
	{
		if(col.gameObject.tag=="enemypunch")
		{
			// A stored sound value of 0 means sound is on. Punches play bang2 and kicks play bang.
			if(PlayerPrefs.GetInt("sound")==0)
			{
		
			
			AudioSource.PlayClipAtPoint(bang2, transform.position, 100000f);
			}
		}

		else if(col.gameObject.tag=="enemykick")
		{
			if(PlayerPrefs.GetInt("sound")==0)
			{
			
			AudioSource.PlayClipAtPoint(bang, transform.position, 100000f);
			}
		}
	}

	public void zoomsniper()
	{
		// A field of view above 10 enters scope mode and exactly 10 leaves it; a value below 10
		// matches neither branch.
		if(maincam.GetComponent<Camera>().fieldOfView > 10)
		{
			// Movement, the joystick and the player's body rotation are turned off and
			// rotateobject is enabled on the camera, so touch drags aim the scope instead of
			// turning the player.
			GetComponent<Controller3DExample>().enabled = false;
			jostik.SetActive(false);
			
			bindhip.SetActive(false);
			polysurface.SetActive(false);
			ar2.SetActive(false);
			mainplayer.GetComponent<rotateobject>().enabled = false;
			maincam.GetComponent<rotateobject>().enabled = true;
			
			maincam.GetComponent<Camera>().fieldOfView = 10;
			maincam.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
			scope.enabled = true;
			target.enabled = false;
			sniper.enabled= true;
		}

			else if(maincam.GetComponent<Camera>().fieldOfView == 10)
			{
				GetComponent<Controller3DExample>().enabled = true;
					jostik.SetActive(true);
					
					bindhip.SetActive(true);
					polysurface.SetActive(true);
					ar2.SetActive(true);
					mainplayer.GetComponent<rotateobject>().enabled = true;
					maincam.GetComponent<rotateobject>().enabled = false;
					// Leaving scope always restores a field of view of 80 and this fixed local
					// rotation and position, whatever the camera pose was before zooming.
					maincam.GetComponent<Camera>().fieldOfView = 80;
					maincam.transform.localRotation = Quaternion.Euler(35f, 350f, 0f);
					
					maincam.transform.localPosition = new Vector3(0.035f, 1.079f, -0.28f);
					scope.enabled = false;
					target.enabled= false;
					sniper.enabled= false;
				}
	}

	public void rateus()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.prisionbreak.crimecitysimulatorprisionbreak");
	}



}
