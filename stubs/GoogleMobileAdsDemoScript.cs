// Stand-in for the ad plugin's scene script: shows no ad, keeps what it was asked and logs each call.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    public bool bannerShown;
    public string bannerPosition;
    public int interstitials;

    public void HideBannerAds()
    {
        bannerShown = false;
        Debug.Log("ads HideBannerAds");
    }

    public void showB_bottom()
    {
        bannerShown = true;
        bannerPosition = "bottom";
        Debug.Log("ads showB_bottom");
    }

    public void showI()
    {
        interstitials++;
        Debug.Log("ads showI");
    }
}
