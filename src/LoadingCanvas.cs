/*
 * Shows a timed loading bar while the "playarea" scene loads in the background, and holds the
 * scene back until a 0.1-second counter reaches 100, about ten seconds. Before that, it switches
 * the ads to a bottom banner.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class LoadingCanvas : MonoBehaviour {
	AsyncOperation ASY;
	public Scrollbar LevelSCR;
	float COUNTER = 0;
	float counter2 = 0;
	float counter3 = 0;
	// Use this for initialization
	void Start () {
		GameObject Ads = GameObject.Find("ads");
		GoogleMobileAdsDemoScript AdsScript = Ads.GetComponent<GoogleMobileAdsDemoScript>();
		AdsScript.HideBannerAds ();
		AdsScript.showB_bottom ();

		ASY = Application.LoadLevelAsync("playarea");
		ASY.allowSceneActivation = false;
		LevelSCR.GetComponent<Scrollbar>().size  = 0;
		StartCoroutine("StartCounter");
	}
	
	// Update is called once per frame
	void Update () {
		if(counter3 < 81){
			LevelSCR.GetComponent<Scrollbar>().size  = counter3/100;
		}
	}

	IEnumerator StartCounter() {
		while(true){
			yield return new WaitForSeconds (0.1f);
			COUNTER++;
			counter3 += 3f;
			// From tick 82 counter3 is 246, so the bar jumps from the 0.78 where Update left it to
			// full.
			if(COUNTER > 81){
				LevelSCR.GetComponent<Scrollbar>().size  = counter3/100;
			}
			if(COUNTER >= 100)
			{
				StopCoroutine("StartCounter");
				ASY.allowSceneActivation = true;

			}
		}
	}
}
