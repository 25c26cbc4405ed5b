/*
 * Creates a smart banner ad anchored at the lower left and hooks up interstitial callbacks on
 * Start. Other scripts call the static show_ads and hide_ads, which need Start to have run first
 * because banner2 stays null until then. banner_state records whether the banner is wanted, so a
 * banner that finishes loading later still honours the latest request.
 */
using UnityEngine;

public class Controller_Admob : MonoBehaviour {
	
	public static bool banner_state = false;
	public static GoogleMobileAdBanner banner2 = null;
	public bool IsInterstisialsAdReady = false;

	void Start () {
		
		GoogleMobileAd.Init();
		banner2 = GoogleMobileAd.CreateAdBanner(TextAnchor.LowerLeft, GADBannerSize.SMART_BANNER);
		
		banner2.OnLoadedAction += OnBannerLoadedAction;
		// The banner is not shown automatically on load; OnBannerLoadedAction decides from
		// banner_state instead.
		banner2.ShowOnLoad = false;
		
		GoogleMobileAd.addEventListener("on_interstitial_ad_loaded", 	OnInterstisialsLoaded);
		GoogleMobileAd.addEventListener("on_interstitial_ad_opened", 	OnInterstisialsOpen);
	
		GoogleMobileAd.OnInterstitialLoaded += 	OnInterstitialLoaded;
	}
	
	public static void show_ads () {
		banner_state = true;
		banner2.Show();
	}
	public static void hide_ads () {
		banner_state = false;
		banner2.Hide();
	}

	void OnBannerLoadedAction(GoogleMobileAdBanner banner)
	{
		// The handler unsubscribes itself, so this check runs only on the first load.
		banner.OnLoadedAction -= OnBannerLoadedAction;
		if (Controller_Admob.banner_state) banner.Show();  
	}

	void Update () {
	
	}
	void 	OnInterstisialsLoaded () {
		IsInterstisialsAdReady = true;
	}
	void 	OnInterstisialsOpen () {
		IsInterstisialsAdReady = false;
	}
	void 	OnInterstitialLoaded () {
		UnityEngine.Debug.Log("OnInterstitialLoaded catched with C# Actions usage");
	}
}
