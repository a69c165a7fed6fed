/*
 * Drives the main menu. Start shows a banner and preloads two interstitials unless the remove-ads
 * pref is 1. Update handles Escape and keeps the remove-ads button in step with that pref. Button
 * handlers play the click sound before acting. Purchase and restore events from IAPPlugin both go
 * to OnSuccess while the menu is enabled.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenuController : MonoBehaviour
{ 
	
	public GameObject exitPanel, removeads;

	// Use this for initialization
	void Start ()
	{
		GoogleAnalyticsV4.getInstance ().LogScreen ("Game Current Status is MainMenu");

		if (PlayerPrefs.GetInt (MoPubAds._RemoveAdPrefs, 0) != 1) {
			MoPubAds.initBanner (MoPubAds._bannerAdUnitId, MoPubAdPosition.TopLeft);
			MoPubAds.showBanner ();
			MoPubAds.loadAd (MoPubAds._interstitialOnStartId);
			MoPubAds.loadAd (MoPubAds._interstitialOnGpEndId);            
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Escape plays the click, shows the start interstitial and opens the exit dialog; yes and
		// no then close it.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			SoundManager.instance.effectsButton.Play ();
			MoPubAds.showAd (MoPubAds._interstitialOnStartId);
			exitPanel.SetActive (true);
			Debug.Log ("hey i called once");
		}

		// This is checked every frame, so after a purchase sets the pref the button hides on the
		// next frame.
		if (PlayerPrefs.GetInt (MoPubAds._RemoveAdPrefs) == 1) {
			
			removeads.SetActive (false);
		} else {
			
			removeads.SetActive (true);
		}

	}

	public void play ()
	{
		Debug.Log ("MainMenuPlay");
		SoundManager.instance.effectsButton.Play ();
		MoPubAds.showAd (MoPubAds._interstitialOnStartId);
		SceneManager.LoadScene ("LevelSelection");

	}

	public void moreApps ()
	{
		SoundManager.instance.effectsButton.Play ();
		Debug.Log ("MainMenu MoreApps");
		AGameUtils.moreAppsLink ();

	}

	public void feedBack ()
	{
		SoundManager.instance.effectsButton.Play ();
		AGameUtils.SendFeedbackMail ();
		Debug.Log ("MainMenuFeedBack");

	}


	public void yes ()
	{
		SoundManager.instance.effectsButton.Play ();
		exitPanel.SetActive (false);
		Application.Quit ();
	}


	public void no ()
	{
		SoundManager.instance.effectsButton.Play ();
		exitPanel.SetActive (false);
	}


	public void OnSuccess (string cat, string SkuId, float one)
	{
		// Only this SKU unlocks ad removal; the pref is saved at once and the live banner is
		// destroyed.
		if (SkuId == "android.test.purchased") {
			PlayerPrefs.SetInt (MoPubAds._RemoveAdPrefs, 1);
			PlayerPrefs.Save ();
			MoPubAds.destroyBanner ();
		}
	}

	public void OnEnable ()
	{
		//Subscribe for purchasing complete event
		IAPPlugin.onPurchaseSuccessfullEvent += OnSuccess;
		// Restores go through the same handler, so a restored purchase sets the pref in the same
		// way.
		IAPPlugin.onRestorePurchasesEvent += OnSuccess;
	}

	public void OnDisable ()
	{
		//Unsubscribe from purchasing complete event
		IAPPlugin.onPurchaseSuccessfullEvent -= OnSuccess;
		// Both handlers are removed here so a disabled or destroyed menu stops receiving purchase
		// events.
		IAPPlugin.onRestorePurchasesEvent -= OnSuccess;
	}
}
