// Stand-ins for the ad and billing services, which are not reached here: the MoPub ads plug-in and the Heyzap
// rewarded video print each call; the billing plug-in answers unpaid, and only a test's own call reports a purchase.
using System;

public enum MoPubAdPosition { TopLeft }

public static class MoPubAds
{
	public const string _RemoveAdPrefs = "removeads";
	public const string _bannerAdUnitId = "banner";
	public const string _interstitialOnStartId = "interstitialOnStart";
	public const string _interstitialOnGpEndId = "interstitialOnGpEnd";
	static bool bannerMade;
	public static bool bannerShown;

	static void log(string call) { Console.WriteLine("MoPubAds." + call); }
	public static void initBanner(string adUnitId, MoPubAdPosition position) { bannerMade = true; log("initBanner " + adUnitId); }
	public static void showBanner() { bannerShown = bannerMade; log("showBanner"); }
	public static void hideBanner() { bannerShown = false; log("hideBanner"); }
	public static void destroyBanner() { bannerMade = bannerShown = false; log("destroyBanner"); }
	public static void loadAd(string adUnitId) { log("loadAd " + adUnitId); }
	public static void showAd(string adUnitId) { log("showAd " + adUnitId); }
}

namespace Heyzap
{
	public static class HZIncentivizedAd
	{
		public delegate void AdDisplayListener(string adState, string adTag);
		public static AdDisplayListener listener;
		public static void SetDisplayListener(AdDisplayListener displayListener) { listener = displayListener; }
		public static bool IsAvailable() { return false; }
		public static void Show() { Console.WriteLine("HZIncentivizedAd.Show"); }
	}
}

public static class IAPPlugin
{
	public static event Action<string, string, float> onPurchaseSuccessfullEvent;
	public static event Action<string, string, float> onRestorePurchasesEvent;

	// Only a test calls this; nothing in the game or the example reports a purchase.
	public static void ReportForTest(bool restored, string productId)
	{
		var report = restored ? onRestorePurchasesEvent : onPurchaseSuccessfullEvent;
		if (report != null) report("inapp", productId, 1f);
	}
}
