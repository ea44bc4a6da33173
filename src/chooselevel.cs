/*
 * Runs the level select screen. On start it resets time scale, drives the ad banner and background
 * sound, then unlocks buttons from saved star keys. Each levelN button stores its zero-based index
 * under Level, saves and loads the loading scene. next and previous swap between the two button
 * canvases, and the rate-us methods show the rating canvas, hide it or open the store page.
 */
using UnityEngine;
using UnityEngine.UI;

public class chooselevel : MonoBehaviour {


	public	Canvas can1t09;


	public  Canvas can10t15;

	public Canvas rateuscanvas;

	public RawImage[] LockImg;

	public Button[] lvl_bt;
	
	// Use this for initialization
	void Start () {
		// Resets time scale, so slow motion or a pause set in a gameplay scene does not carry into
		// this menu.
		Time.timeScale = 1;



		// An object named ads with a GoogleMobileAdsDemoScript must exist, because Find's result
		// is used without a null check. The SOUND object, by contrast, is optional.
		GameObject thead1 = GameObject.Find("ads");
		GoogleMobileAdsDemoScript thead = thead1.GetComponent<GoogleMobileAdsDemoScript>();
		thead.HideBannerAds();
		thead.showB_bottom();
		
		GameObject echoObject = GameObject.Find("SOUND");


		if (echoObject) {
			echoObject.GetComponent<BGSound>().StartSplashBG();
			echoObject.GetComponent<AudioListener>().enabled = true;
		}

		SetLockEvevry()  ;
	}







	public void next()
	{
		can1t09.enabled = false;

		can10t15.enabled = true;
	}

	public void previous()
	{
		can10t15.enabled = false;
		
		can1t09.enabled = true;
		
	}



	public void back ()
	{

		GameObject thead1 = GameObject.Find("ads");
		GoogleMobileAdsDemoScript thead = thead1.GetComponent<GoogleMobileAdsDemoScript>();
		thead.showI();

		Application.LoadLevel("Splash");
	}



	void SetLockEvevry ()
	{


		// Unlocking only turns lock images off and buttons on, never the reverse, so the locked
		// state comes from the scene. Both arrays need at least 15 entries.
		for (int i = 0 ; i < 15 ; i++) 
		{

			// Mission i+1 is unlocked by the star of the mission before it, Level_(i-1)_Star, which
			// Board writes when that mission is finished; a value of 0 or a missing key leaves it locked.
			string starlevel = "Level_"+(i-1)+"_Star";

			int RKAnaSize;
			
			// Example: i = 3 reads Level_2_Star and, if it is above 0, unlocks the fourth entry; i
			// = 0 reads Level_-1_Star.
			RKAnaSize = PlayerPrefs.GetInt(starlevel);

				if (RKAnaSize > 0) 
				{
					
					LockImg [i].enabled = false;
					
					lvl_bt [i].enabled = true;
					
					
					
				}

			
		}

		
	}

	public void level1 ()
	{
		// Level is zero-based: level1 stores 0 and level15 stores 14. Save writes the value before
		// the scene changes.
		PlayerPrefs.SetInt ("Level", 0);

		PlayerPrefs.Save();

		Application.LoadLevel("loading");
	}


	public void level2 ()
	{
		PlayerPrefs.SetInt ("Level", 1);

		PlayerPrefs.Save();

		Application.LoadLevel("loading");
	}



	public void level3 ()
	{
		PlayerPrefs.SetInt ("Level", 2);

		PlayerPrefs.Save();

		Application.LoadLevel("loading");
	}



	public void level4 ()
	{
		PlayerPrefs.SetInt ("Level", 3);

		PlayerPrefs.Save();

		Application.LoadLevel("loading");
	}



	public void level5 ()
	{
		PlayerPrefs.SetInt ("Level", 4);

		PlayerPrefs.Save();

		Application.LoadLevel("loading");
	}



	public void level6 ()
	{
		PlayerPrefs.SetInt ("Level", 5);

		PlayerPrefs.Save();

		Application.LoadLevel("loading");
	}



	public void level7 ()
	{
		PlayerPrefs.SetInt ("Level", 6);

		PlayerPrefs.Save();

		Application.LoadLevel("loading");
	}



	public void level8 ()
	{
		PlayerPrefs.SetInt ("Level", 7);

		PlayerPrefs.Save();

		Application.LoadLevel("loading");
	}



	public void level9 ()
	{
		PlayerPrefs.SetInt ("Level", 8);

		PlayerPrefs.Save();

		Application.LoadLevel("loading");
	}



	public void level10 ()
	{
		PlayerPrefs.SetInt ("Level", 9);

		PlayerPrefs.Save();

		Application.LoadLevel("loading");
	}



	public void level11 ()
	{
		PlayerPrefs.SetInt ("Level", 10);

		PlayerPrefs.Save();

		Application.LoadLevel("loading");
	}



	public void level12 ()
	{
		PlayerPrefs.SetInt ("Level", 11);

		PlayerPrefs.Save();

		Application.LoadLevel("loading");
	}



	public void level13 ()
	{
		PlayerPrefs.SetInt ("Level", 12);

		PlayerPrefs.Save();

		Application.LoadLevel("loading");
	}


	public void level14 ()
	{
		PlayerPrefs.SetInt ("Level", 13);

		PlayerPrefs.Save();

		Application.LoadLevel("loading");
	}


	public void level15 ()
	{
		PlayerPrefs.SetInt ("Level", 14);

		PlayerPrefs.Save();

		Application.LoadLevel("loading");
	}





	public void Rateustoplay ()
	{
		rateuscanvas.enabled = true;
	}


	public void backrateus ()
	{
		rateuscanvas.enabled = false;

	}

	public void rateus ()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=APP_PACKAGE_ID");
	}

}
