// Stand-in for the Google Mobile Ads plug-in: no ad network here, so a banner never loads; Show, Hide and the interstitial are printed.
using System;
using UnityEngine;

public enum GADBannerSize { SMART_BANNER }

public class GoogleMobileAdBanner
{
	public event Action<GoogleMobileAdBanner> OnLoadedAction;
	public bool ShowOnLoad = true;

	public void Show() { Debug.Log("[Ads] banner Show"); }

	public void Hide() { Debug.Log("[Ads] banner Hide"); }
}

public static class GoogleMobileAd
{
	public static event Action OnInterstitialLoaded;

	public static void Init() { }

	public static GoogleMobileAdBanner CreateAdBanner(TextAnchor anchor, GADBannerSize size)
	{
		return new GoogleMobileAdBanner();
	}

	public static void addEventListener(string eventName, Action listener) { }

	public static void StartInterstitialAd() { Debug.Log("[Ads] StartInterstitialAd"); }
}
