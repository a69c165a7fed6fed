/*
 * Handles the gameplay scene's button callbacks: pause, resume, restart, next level, main menu,
 * help, info and rate-us. Pausing and the help panel freeze both Time.timeScale and the player
 * controller's own timeScale. Every exit or resume path sets these back to 1 before it loads a
 * scene or hides a panel. Level progress is read from and written to PlayerPrefs levelno, which
 * GamePlayManager has already advanced when a level succeeds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;
using UnityEngine.UI;
using Invector.CharacterController;
using UnityStandardAssets.CrossPlatformInput;

public class GamePlayUIController : MonoBehaviour {

	public GameObject pausePanel;
	public GameObject levelCompletePanel;
	public GameObject levelFailPanel;
	public GameObject levelTimesUpPanel;
	public GameObject levelRateUsPanel;
	public GameObject lvlCmpltNextBtn;
	public GameObject removeads;

    public GameObject subObjectives;

	public GamePlayManager gpManager;
	public GameObject hint;
	public GameObject InfoPanel;
	public GameObject helpScreen;
	public GameObject helpHorse;
	public GameObject helpPlayer;
	public GameObject gAttackB;

	public GameObject invectorUI;
	public Sprite lockCamImg;
	public Sprite unlockCamImg;
	public GameObject playerControls;
	public GameObject horseControls;
	
	void Awake()
	{
		// Assigned before any Start runs, so other scripts can reach this controller from their
		// own Start.
		instance = this;
		 MoPubAds.hideBanner();
	}
	public static GamePlayUIController instance;

	// Use this for initialization
	void Start () 
	{
		GoogleAnalyticsV4.getInstance().LogScreen("Game Current status is GamePlay");
		MoPubAds.hideBanner();
		// Makes the scene run at normal speed even if the previous scene left time frozen by a
		// pause or an end-of-level ad.
		Time.timeScale = 1;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	// to make pause panel visible
	public void pauseButton()
	{
		if (SoundManager.instance != null) {
			SoundManager.instance.effectsButton.Play ();
			}
		StartCoroutine(setvolume());
	}
	public GameObject disableJI;
	IEnumerator setvolume()
	{
		// The delay runs in scaled time before the freeze, so the click sound is heard before
		// AudioListener.volume mutes everything.
		yield return new WaitForSeconds(0.25f);
		pausePanel.SetActive (true);
		AudioListener.volume = 0;
		// The player controller keeps its own time scale; a tiny value is set on it while
		// Time.timeScale stops everything else.
		GamePlayManager.instance.player.GetComponent<vThirdPersonController> ().timeScale = 0.0001f;
		Time.timeScale = 0;
	}
	public void pauseMainMenu()//this method is for going to mainmenu
	{
		// Volume and both time scales are restored before the scene change, so the main menu is
		// neither muted nor frozen.
		AudioListener.volume = 1;
		Time.timeScale = 1;
		GamePlayManager.instance.player.GetComponent<vThirdPersonController> ().timeScale = 1f;
		if (SoundManager.instance != null) {
			SoundManager.instance.effectsButton.Play ();
			}
		MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);
        SceneManager.LoadScene("MainMenu");
	}
	public void pauseRestart()
	{
		Time.timeScale = 1;
		GamePlayManager.instance.player.GetComponent<vThirdPersonController> ().timeScale = 1f;
		AudioListener.volume = 1;
		if (SoundManager.instance != null) {
			SoundManager.instance.effectsButton.Play ();
			}
		MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);
		SceneManager.LoadScene("GamePlayScene");
	}
	public void pauseResume()
	{
		AudioListener.volume = 1;
		GamePlayManager.instance.player.GetComponent<vThirdPersonController> ().timeScale = 1f;
		Time.timeScale = 1;
		if (SoundManager.instance != null) {
			SoundManager.instance.effectsButton.Play ();
			}
		pausePanel.SetActive(false);
	}
	
	public void MainMenu()//this method is for going to mainmenu
	{
			Time.timeScale = 1;
			if (SoundManager.instance != null) {
				SoundManager.instance.effectsButton.Play ();
				}
		    SceneManager.LoadScene("MainMenu");
	}
	public void levelCompleteMainMenu()//this method is for going to mainmenu
	{
		Time.timeScale = 1;

		if (SoundManager.instance != null) {
			SoundManager.instance.effectsButton.Play ();
			}
	    SceneManager.LoadScene("MainMenu");
	}
	public void levelCompleteRestart()
	{
		Time.timeScale = 1;

		if (SoundManager.instance != null) {
			SoundManager.instance.effectsButton.Play ();
			}
		// levelSuccess has already advanced levelno, so it is stepped back by one to replay the
		// level just finished: finishing 5 stores 6, and this sets it back to 5.
		int levelno = PlayerPrefs.GetInt("levelno");
		levelno = levelno -1;
		PlayerPrefs.SetInt("levelno",levelno);

	    SceneManager.LoadScene("GamePlayScene");
	}
	public void Restart()
	{
		Time.timeScale = 1;
		if (SoundManager.instance != null) {
			SoundManager.instance.effectsButton.Play ();
			}
	    SceneManager.LoadScene("GamePlayScene");
		}

	public void Next()
	{
		Time.timeScale = 1;
		// After the last level, checkNextLevel stores 11, so any value above 10 goes back to the
		// main menu instead of loading another level.
		if(PlayerPrefs.GetInt("levelno") > 10)
		{
			SceneManager.LoadScene("MainMenu");
		}else{
		    SceneManager.LoadScene("GamePlayScene");
		}

		if (SoundManager.instance != null) {
			SoundManager.instance.effectsButton.Play ();
			}
		removeads.SetActive(false);
	}
	public void Cancel()
	{
		if (SoundManager.instance != null) {
			SoundManager.instance.effectsButton.Play ();
		}
		// The remove-ads button comes back with the level-complete panel only if no purchase flag
		// is stored.
		if(PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs) == 1)
		{

			removeads.SetActive(false);
		}
		else{

			removeads.SetActive(true);
		}
		levelCompletePanel.SetActive(true);
		levelRateUsPanel.SetActive(false);
	}

	public void showHelpPanel()
	{
		if (SoundManager.instance != null) {
			SoundManager.instance.effectsButton.Play ();
		}
		// Level 1 shows the horse help page; later levels show the on-foot player help.
		if(PlayerPrefs.GetInt("levelno") == 1)
		{
			helpHorse.SetActive(true);
			helpPlayer.SetActive(false);
		}else{
			helpPlayer.SetActive(true);
			helpHorse.SetActive(false);
		}
		helpScreen.SetActive(true);
		GamePlayManager.instance.player.GetComponent<vThirdPersonController> ().timeScale = 0.0001f;
		Time.timeScale = 0;
	}
	public void showInfoPanel()
	{
		if (SoundManager.instance != null) {
			SoundManager.instance.effectsButton.Play ();
		}
		InfoPanel.SetActive (true);
		// Only Time.timeScale is frozen here and the player controller's scale is left alone;
		// hideInfoAndHelp restores both.
		Time.timeScale = 0;
	}
	
	public void hideInfoAndHelp()
	{
		Time.timeScale = 1;
		GamePlayManager.instance.player.GetComponent<vThirdPersonController> ().timeScale = 1f;
		if (SoundManager.instance != null) {
			SoundManager.instance.effectsButton.Play ();
		}
		helpScreen.SetActive (false);
		InfoPanel.SetActive (false);
		helpHorse.SetActive (false);
		helpPlayer.SetActive (false);
	}
	public void rateUS()
	{
		if (SoundManager.instance != null) {
			SoundManager.instance.effectsButton.Play ();
		}
		levelRateUsPanel.SetActive (false);
		levelCompletePanel.SetActive (true);
		if(PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs) == 1)
		{
			
			removeads.SetActive(false);
		}
		else{
			
			removeads.SetActive(true);
		}
		// The rate link opens after the panels swap; the rateus flag then stops GamePlayManager
		// from showing the prompt again.
		AGameUtils.rateUsLink ();
		PlayerPrefs.SetInt("rateus",1);//rateus ki pref 1 set krenge k rateus karliye hai is se baad mei rateus visible a krega
	}
}
