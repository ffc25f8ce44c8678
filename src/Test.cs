/*
 * Routes UI button calls to the shared AdsManager.defaultManager, which shows or hides a banner,
 * shows an interstitial from one of three networks, or plays a rewarded video. The rewarded video
 * reports its outcome back through AdCallbackhandler.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class Test : MonoBehaviour {




	// Use this for initialization
	void Start () {

        AdsManager admanager = AdsManager.defaultManager;

    }

    public void ShowBanner()
    {
        AdsManager.defaultManager.ShowBanner();
    }
    public void HideBanner()
    {
        AdsManager.defaultManager.HideBanner();
    }
    public void Admob()
    {
        AdsManager.defaultManager.ShowAdmobInterstitial();
    }
    public void Unity()
    {
        AdsManager.defaultManager.ShowUnityInterstitialAd();
    }
    public void Heyzayp()
    {
        AdsManager.defaultManager.ShowHeyzapInterstitial();
    }
    public void Rewarded()
    {
        AdsManager.defaultManager.ShowUnityRewardedVideo(AdCallbackhandler);
    }
    /// <summary>
    /// Receives the ShowResult of the rewarded video; each of the three outcomes is matched, but
    /// none of them takes an action.
    /// </summary>
    void AdCallbackhandler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                break;
            case ShowResult.Skipped:
                break;
            case ShowResult.Failed:
                break;
        }
    }

}
