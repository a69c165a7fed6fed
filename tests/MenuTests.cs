/*
 * Checks the Splash and MainMenu scenes through printed output, MoPubAds' static flags and the
 * objects found after each command. Ad calls appear as printed lines such as "loadAd" or "showAd"
 * followed by the ad id, and purchases are reported straight through IAPPlugin.ReportForTest.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void splashLoadsMainMenuAfterTwoSeconds()
	{
		// The switch comes at two seconds: Splash is still present at 1.9 s and replaced by
		// MainMenu at 2.1 s.
		load("Splash");
		play("wait 1.9");
		Assert.NotNull(find("Splash"));
		play("wait 0.2");
		Assert.Null(find("Splash"));
		Assert.NotNull(find("MainMenu"));
	}

	[Fact]
	public void mainMenuLogsShowsAdsAndKeepsOneSoundManagerAcrossScenes()
	{
		load("MainMenu");
		var text = printed();
		Assert.Contains("LogScreen Game Current Status is MainMenu", text);
		Assert.Contains("loadAd " + MoPubAds._interstitialOnStartId, text);
		Assert.Contains("loadAd " + MoPubAds._interstitialOnGpEndId, text);
		Assert.True(MoPubAds.bannerShown);
		Assert.NotNull(find("RemoveAds"));
		// The manager taken before play and the reload must be the same object afterwards, and
		// exactly one object in Engine.objects may carry a SoundManager, so reloading the menu
		// adds no second copy.
		var sounds = SoundManager.instance;
		play("MainMenu play");
		Assert.Same(find("effectsButton").GetComponent<AudioSource>(), sounds.effectsButton);
		load("MainMenu");
		Assert.Same(sounds, SoundManager.instance);
		Assert.Single(Engine.objects, g => g.GetComponent<SoundManager>() != null);
	}

	[Fact]
	public void removedAdsKeepTheBannerAndTheRemoveAdsButtonAway()
	{
		// With the remove-ads pref at 1 before loading, no ad is loaded, no banner is shown and no
		// RemoveAds button exists.
		PlayerPrefs.SetInt(MoPubAds._RemoveAdPrefs, 1);
		load("MainMenu");
		Assert.DoesNotContain("loadAd", printed());
		Assert.False(MoPubAds.bannerShown);
		Assert.Null(find("RemoveAds"));
	}

	[Fact]
	public void playClicksShowsTheStartAdAndLoadsLevelSelection()
	{
		load("MainMenu");
		// Clears what loading printed, so only the click's lines are checked.
		printed();
		play("MainMenu play");
		var text = printed();
		Assert.Contains("sound effectsButton", text);
		Assert.Contains("showAd " + MoPubAds._interstitialOnStartId, text);
		Assert.NotNull(find("LevelSelection"));
	}

	[Fact]
	public void escapeShowsTheExitPanelNoHidesItYesQuits()
	{
		load("MainMenu");
		printed();
		// Escape both opens the exit panel and shows the start interstitial; no closes it without
		// quitting, and escape then yes sets quitRequested.
		play("key Escape");
		Assert.NotNull(find("ExitPanel"));
		Assert.Contains("showAd " + MoPubAds._interstitialOnStartId, printed());
		play("MainMenu no");
		Assert.Null(find("ExitPanel"));
		Assert.False(Application.quitRequested);
		play("key Escape", "MainMenu yes");
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void moreAppsAndFeedBackOpenTheirAddresses()
	{
		load("MainMenu");
		play("MainMenu moreApps", "MainMenu feedBack");
		var text = printed();
		Assert.Contains("OpenURL market://search", text);
		Assert.Contains("OpenURL mailto:", text);
	}

	[Fact]
	public void purchaseOrRestoreOfRemoveAdsRemovesTheBannerAnotherProductNothing()
	{
		load("MainMenu");
		// Another product leaves the pref at 0 and the banner up; the remove-ads product sets the
		// pref to 1 and hides the banner at once, while the RemoveAds button goes only after one
		// more step.
		IAPPlugin.ReportForTest(false, "another.product");
		Assert.Equal(0, PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs));
		Assert.True(MoPubAds.bannerShown);
		IAPPlugin.ReportForTest(true, "android.test.purchased");
		Assert.Equal(1, PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs));
		Assert.False(MoPubAds.bannerShown);
		play("");
		Assert.Null(find("RemoveAds"));
	}

	[Fact]
	public void purchaseInGamePlayCountsAndDisabledScriptsNoLongerListen()
	{
		startLevel(2);
		printed();
		// In gameplay, a report with false also sets the pref and prints the banner's removal.
		IAPPlugin.ReportForTest(false, "android.test.purchased");
		Assert.Equal(1, PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs));
		Assert.Contains("MoPubAds.destroyBanner", printed());
		// After the pref is reset to 0, reports reach only disabled GamePlayManager and
		// MainMenuController scripts, and the pref staying 0 shows their handlers no longer act.
		PlayerPrefs.SetInt(MoPubAds._RemoveAdPrefs, 0);
		find("GamePlayManager").GetComponent<GamePlayManager>().enabled = false;
		IAPPlugin.ReportForTest(false, "android.test.purchased");
		load("MainMenu");
		find("MainMenu").GetComponent<MainMenuController>().enabled = false;
		IAPPlugin.ReportForTest(false, "android.test.purchased");
		IAPPlugin.ReportForTest(true, "android.test.purchased");
		Assert.Equal(0, PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs));
	}
}
