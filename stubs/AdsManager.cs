// Stand-in for the ads manager over the ad networks (not the networks themselves): shows nothing,
// and writes one log line per call with its name and arguments.
using GoogleMobileAds.Api;
using UnityEngine;

public class AdsManager {
	static AdsManager instance;
	public bool BannerAtLeft;

	// Made on first use.
	public static AdsManager Instance {
		get {
			if (instance == null)
				instance = new AdsManager ();
			return instance;
		}
	}

	void Log (string call, params object[] args) {
		Debug.Log ("AdsManager." + call + "(" + string.Join (", ", args) + ")");
	}

	public void initAdmobBanner (string id) { Log ("initAdmobBanner", id); }
	public void initAdmobInterstitial (string id) { Log ("initAdmobInterstitial", id); }
	public void InitUnityadd (string id) { Log ("InitUnityadd", id); }
	public void InitHeyzap (string id) { Log ("InitHeyzap", id); }
	public void InitAppLovin (string sdkKey) { Log ("InitAppLovin", sdkKey); }
	public void LoadAppLovin () { Log ("LoadAppLovin"); }
	public void initAdcolonyAds (string zoneId, string appId) { Log ("initAdcolonyAds", zoneId, appId); }
	public void initSmallNativeAd (string id, int width, int height, AdPosition position) { Log ("initSmallNativeAd", id, width, height, position); }
	public void initMediumNativeAd (string id, int width, int height, AdPosition position) { Log ("initMediumNativeAd", id, width, height, position); }
	public void initLargeNativeAd (string id, int width, int height, AdPosition position) { Log ("initLargeNativeAd", id, width, height, position); }
	public void LoadApLovinRewardedVideo () { Log ("LoadApLovinRewardedVideo"); }
	public void showAdcolonyAD () { Log ("showAdcolonyAD"); }
	public void RequestRewardBasedVideo (string id) { Log ("RequestRewardBasedVideo", id); }
	public void ShowRewardBasedVideo () { Log ("ShowRewardBasedVideo"); }
	public void showNativeAds (string size) { Log ("showNativeAds", size); }
	public void showBanner () { Log ("showBanner"); }
	public void hideBanner () { Log ("hideBanner"); }
	public void hideSmallNativeAd () { Log ("hideSmallNativeAd"); }
	public void hideMediumNativeAd () { Log ("hideMediumNativeAd"); }
	public void hideLargeNativeAd () { Log ("hideLargeNativeAd"); }
	public void ShowInterstitail () { Log ("ShowInterstitail"); }
	public void ShowUnityADS () { Log ("ShowUnityADS"); }
	public void ShowAppLovin () { Log ("ShowAppLovin"); }
	public void ShowApLovinRewardedVideo () { Log ("ShowApLovinRewardedVideo"); }
	public void heyzapShow () { Log ("heyzapShow"); }
	public void showTestSuite () { Log ("showTestSuite"); }
	public void showUnityApplovinAdmob () { Log ("showUnityApplovinAdmob"); }
	public void showUnityHeyzap () { Log ("showUnityHeyzap"); }
	public void showUnityHeyzapApplovin () { Log ("showUnityHeyzapApplovin"); }
}
