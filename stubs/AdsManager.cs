// Stand-in for the ad networks (AdMob, Unity Ads, Heyzap), which are not rebuilt here: it shows no ad,
// keeps which ads were asked for and writes one console line naming each.
using System;
using System.Collections.Generic;
using UnityEngine.Advertisements;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }
}

public class AdsManager
{
	public static readonly AdsManager defaultManager = new AdsManager();
	public bool bannerUp;
	public readonly List<string> shown = new List<string>();

	public void ShowBanner() { bannerUp = true; Show("banner"); }
	public void HideBanner() { bannerUp = false; }
	public void ShowAdmobInterstitial() { Show("AdMob interstitial"); }
	public void ShowUnityInterstitialAd() { Show("Unity interstitial"); }
	public void ShowHeyzapInterstitial() { Show("Heyzap interstitial"); }

	// The video plays through, so the callback gets Finished.
	public void ShowUnityRewardedVideo(Action<ShowResult> callback)
	{
		Show("Unity rewarded video for " + callback.Method.Name);
		callback(ShowResult.Finished);
	}

	void Show(string ad)
	{
		shown.Add(ad);
		Console.WriteLine("ad: " + ad);
	}
}
