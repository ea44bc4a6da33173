/*
 * Runs the title screen. On start it calls the ads object's HideBannerAds and then showB_bottom,
 * starts the background music, enables the SOUND object's listener and sets the music and sound
 * buttons from saved preferences. The other methods handle play, the settings canvas, the music
 * and sound toggles, and external pages. For both settings a stored 0 means on and 1 means off.
 * The on button shows while the setting is off and the off button while it is on, so the visible
 * button is the action it performs.
 */
using UnityEngine;
using UnityEngine.UI;

public class splash : MonoBehaviour 
{
	public RawImage onmusicbt;
	public RawImage offmusicbt;
	public RawImage onsoundbt;
	public RawImage offsoundbt;
	public Canvas settingcan;


	private void Start()
	{
		GameObject ad = GameObject.Find("ads");
		GoogleMobileAdsDemoScript adsdemo = ad.GetComponent<GoogleMobileAdsDemoScript>();
		adsdemo.HideBannerAds();
		adsdemo.showB_bottom();
		
		GameObject sound = GameObject.Find("SOUND");
		if(sound)
		{
			sound.GetComponent<BGSound>().StartSplashBG();
			sound.GetComponent<AudioListener>().enabled = true;
		}
		
		// A key never saved reads as 0, so a first launch shows music and sound as on. Values
		// other than 0 and 1 leave both buttons as they were.
		if( PlayerPrefs.GetInt("music") == 0)
		{
			offmusicbt.enabled = true;
			onmusicbt.enabled = false;
		}
		
		else if(PlayerPrefs.GetInt("music") == 1)
		{
			onmusicbt.enabled = true;
			offmusicbt.enabled = false;
		}
		
		
		if( PlayerPrefs.GetInt("sound") == 0)
		{
			offsoundbt.enabled = true;
			onsoundbt.enabled = false;
		}
		
		else if(PlayerPrefs.GetInt("sound") == 1)
		{
			onsoundbt.enabled = true;
			offsoundbt.enabled = false;
		}
	}

	public void Play()
	{
		Application.LoadLevel("levelselect");

	}

	public void Setting()
	{
		settingcan.enabled = true;
	}

	public void cancel()
	{
		settingcan.enabled = false;
	}

	/// <summary>
	/// ok and cancel both only hide the settings canvas; the toggles save their value as soon as
	/// they are pressed.
	/// </summary>
	public void ok()
	{
		settingcan.enabled = false;
	}

	public void offmusic()
	{
		GameObject sound = GameObject.Find("SOUND");
				
		onmusicbt.enabled = true;
		offmusicbt.enabled = false;
		if(sound)
			sound.GetComponent<BGSound>().StopSplashBG();
		// Storing 1 turns music off. Without a SOUND object StopSplashBG is skipped, but the
		// preference is still saved.
		PlayerPrefs.SetInt("music", 1);
	}

	public void onmusic()
	{
		GameObject sound = GameObject.Find("SOUND");
		PlayerPrefs.SetInt("music", 0);
		if(sound)
			sound.GetComponent<BGSound>().StartSplashBG();
		offmusicbt.enabled = true;
		onmusicbt.enabled = false;
		
	}
	
	public void offsound()
	{
		GameObject sound = GameObject.Find("SOUND");
		
		onsoundbt.enabled = true;
		offsoundbt.enabled = false;
		// Only the preference changes. The hit and shot sounds in the other scripts read sound
		// each time they play, so no object needs updating.
		PlayerPrefs.SetInt("sound", 1);
	}
	
	public void onsound()
	{
		GameObject sound = GameObject.Find("SOUND");
		
		offsoundbt.enabled = true;
		onsoundbt.enabled = false;
		PlayerPrefs.SetInt("sound", 0);
	}
	
	public void rateus()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.prisionbreak.crimecitysimulatorprisionbreak");
	}

	public void moregame()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=sample+studio");
	}

	public void PrivacyPolicyClick()
	{
		Application.OpenURL("http://studio.example/privacy_policy.php");
	}
	
}
