// Stand-in for the ad services: shows no real ad, only logs what it would show or hide.
using UnityEngine;

public class Adss : MonoBehaviour
{
    public bool bannerShown;

    public void showInterstitial() => Debug.Log("Ad: interstitial");

    public void show_BannerAds()
    {
        bannerShown = true;
        Debug.Log("Ad: banner shown");
    }

    public void hide_BannerAds()
    {
        bannerShown = false;
        Debug.Log("Ad: banner hidden");
    }
}

public class UnityAdsExample : MonoBehaviour
{
    public void ShowRewardedAd(string zone) => Debug.Log("Ad: rewarded " + zone);
}
