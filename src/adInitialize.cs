/*
 * Brings every ad provider up once per run from inspector-set IDs, then exposes one-line public
 * methods that forward show, hide and load requests to the AdsManager singleton. Awake does the
 * setup; the static initializeOnce flag outlives scene loads, so later instances skip it and only
 * reset the time scale. The admob rewarded video is requested only through requestAdmobRewarded,
 * not in Awake.
 */
using UnityEngine;

public class adInitialize : MonoBehaviour
{
  /// <summary>
  /// Static, so it keeps its false value across scene reloads and the provider setup in Awake runs
  /// once per process.
  /// </summary>
  public  static bool initializeOnce = true;
	[SerializeField]
	string BannerId;
	[SerializeField]
	string InterstitialId;
	[SerializeField]
	string unityid;
	[SerializeField]
	string heyzappid;
	[SerializeField]
	string admobRewardedVideo;

	[SerializeField]
	string AppLovin_sdk_Key = "YOUR_APPLOVIN_SDK_KEY";
	public string adcolonyZoneID;
	public string adcolonyAppID;

	public string smallNativeID;
	public string mediumNativeID;
	public string largeNativeID;

	public GoogleMobileAds.Api.AdPosition smallNativePosition;
	public GoogleMobileAds.Api.AdPosition mediumNativePosition;
	public GoogleMobileAds.Api.AdPosition largeNativePosition;
   /// <summary>
   /// Native ad sizes are passed as width then height, for example 280 by 80 for the small ad.
   /// </summary>
   public int smallheight=80, smallwidth=280;
   public int mediumheight = 132, mediumwidth = 280; 
   public int largeheight=250, largewidth=280;
   void Awake()
    {
		// Restores normal time on every Awake, including later scenes, which undoes the zero time
		// scale set when a game-over dialog opens.
		Time.timeScale = 1;

		AdsManager AdsManager = AdsManager.Instance;
		if  ( initializeOnce == true )
		{
			AdsManager.BannerAtLeft = true;
			
			AdsManager.Instance.initAdmobBanner (BannerId);
			AdsManager.Instance.initAdmobInterstitial (InterstitialId);
			AdsManager.Instance.InitUnityadd (unityid);
			AdsManager.Instance.InitHeyzap (heyzappid);
			AdsManager.Instance.InitAppLovin(AppLovin_sdk_Key);
			AdsManager.Instance.LoadAppLovin ();
			AdsManager.Instance.initAdcolonyAds (adcolonyZoneID, adcolonyAppID);
			AdsManager.Instance.initSmallNativeAd (smallNativeID,smallwidth,smallheight,smallNativePosition);
			AdsManager.Instance.initMediumNativeAd (mediumNativeID,mediumwidth,mediumheight,mediumNativePosition);
			AdsManager.Instance.initLargeNativeAd (largeNativeID,largewidth,largeheight,largeNativePosition);
			AdsManager.Instance.LoadApLovinRewardedVideo ();

			// Cleared only after every call above returns, so an exception there leaves it true
			// and the next Awake retries the whole setup.
			initializeOnce = false;
		}
	}

    public void adcolonyShow()
	{
		AdsManager.Instance.showAdcolonyAD ();
	}
	public void requestAdmobRewarded()
	{
		AdsManager.Instance.RequestRewardBasedVideo (admobRewardedVideo);
	}

	public void showAdmobRewarded()
	{
		AdsManager.Instance.ShowRewardBasedVideo ();
	}

	public void showSmallNativeAd()
	{
		AdsManager.Instance.showNativeAds ("small");
	}

	public void showmediumNativeAd()
	{
		AdsManager.Instance.showNativeAds ("medium");
	}

	public void showlargeNativeAd()
	{
		AdsManager.Instance.showNativeAds ("large");
	}

	public void showAdmobBanner ()
	{
		AdsManager.Instance.showBanner ();
	}

	public void hideSmallNativeAd()
	{
		AdsManager.Instance.hideSmallNativeAd ();
	}

	public void hideMediumNativeAd()
	{
		AdsManager.Instance.hideMediumNativeAd ();
	}

	public void hideLargeNativeAd()
	{
		AdsManager.Instance.hideLargeNativeAd ();
	}

	public void hideAdmobBanner ()
	{
		AdsManager.Instance.hideBanner();
	}

	public void showAdmobInterstitial()
	{
		AdsManager.Instance.ShowInterstitail ();
	}

	public void showUnityAD()
	{
		AdsManager.Instance.ShowUnityADS ();
	}

	public void showApplovin()
	{
		AdsManager.Instance.ShowAppLovin ();
	}

	public void loadApplovin ()
	{
		AdsManager.Instance.LoadAppLovin ();
	}

	public void showRewardedApplovin ()
	{
		AdsManager.Instance.ShowApLovinRewardedVideo ();
	}

	public void showHeyzap()
	{
		AdsManager.Instance.heyzapShow ();
	}

	public void showTestSuite()
	{
		AdsManager.Instance.showTestSuite ();
	}
}
