/*
 * Coordinates a gameplay level. In Start it subscribes to the player's death event and to every
 * enemy's death event, then counts enemy deaths and ends the level with success once the count
 * equals the level manager's enemy limit. Player death or timer expiry ends it with failure
 * instead. Both endings show a panel through the UI controller, silence the music, choose whether
 * the remove-ads button appears from a stored purchase flag, and start a coroutine that stops the
 * level timer and shows an ad before freezing time. Success also advances the PlayerPrefs progress
 * keys levelno and totallevelsno.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using DG.Tweening;
using Invector.CharacterController;

public class GamePlayManager : MonoBehaviour {

	/// <summary>
	/// Assigned in Awake so other scripts can reach the current level's manager; it points at
	/// whichever instance awoke last.
	/// </summary>
	public static GamePlayManager instance;
	public GameObject player;
	public GameObject horse;
	public GameObject [] ninjaClaws;
	public GameObject ninjaSword;

	public bool isEnemyEngaged;
	public bool isEnemyDying;

	/// <summary>
	/// Enemy deaths seen in this level; compared against lvlmanager.enemyLimit and also read by
	/// per-level activity scripts.
	/// </summary>
	public int deathCounter;

	public GameObject vmanager;//Victory or failed panel
	void Awake()
	{
		instance = this;
	}
	public GamePlayUIController gpuictrl;
	void Start()
	{
		player.GetComponent<vThirdPersonController> ().onDead += delegate { levelFail (); };
		// Passing true includes inactive enemies, so enemies that are enabled later in the level
		// still add to the death count.
		foreach (Invector.v_AIController enemy in lvlmanager.GetComponentsInChildren<Invector.v_AIController> (true))
		{
			enemy.onDead += onEnemyDeath;
		}
	}
	void onEnemyDeath(GameObject enemy)
	{
		deathCounter++;
		LevelsManager.instance.acknowledgeCurrentlevelActivity (enemy);
		// Uses equality rather than >=, so success fires once, on the death that reaches the
		// limit; any deaths after that do not call levelSuccess again.
		if (deathCounter == lvlmanager.enemyLimit)
		{
			levelSuccess ();
		}
	}
	void Update()//Update is called once per frame
	{
		
	}
	public LevelsManager lvlmanager;
	public GameObject minimap;
	public GameObject ridingCam;
	public GameObject main_cam;
	public GameObject timer;
	public UITextTypeWriter textwriter;
	public UITextTypeWriter subObjtextwriter;

	public GameObject machineGuns;
	public GameObject missile;
	public GameObject rocket;
	public GameObject playerHealth;
	public GameObject currentEnemyHealth;
	public GameObject currentEnemy;
	public GameObject previousEnemy;
	public GameObject currentEnemyWeapons;
	public GameObject hitspark;
	public GameObject [] miniexplosion;
	public GameObject bigexplosion;
	public GameObject continuesFire;

	public int rocketCounter;
	public Text rocketCounterText;


	public void levelSuccess()
	{
				gpuictrl.levelCompletePanel.SetActive(true);
		if (SoundManager.instance != null)
		{
			SoundManager.instance.levelComp.Play();
			SoundManager.instance.musicSource.enabled = false;
		}
		// The remove-ads button is shown only when no purchase flag is stored.
		if(PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs) == 1)
		{
			
			gpuictrl.removeads.SetActive(false);
		}
		else{
			
			gpuictrl.removeads.SetActive(true);
		}
		// Advances levelno straight away, so the completion panel's buttons already see the next
		// level's number.
		checkNextLevel ();
		// Because levelno was just advanced, this tests the next level's number; once the rateus
		// flag is 1, the prompt logic is skipped for good.
		if(PlayerPrefs.GetInt("levelno") <= 10 && PlayerPrefs.GetInt("rateus") != 1)
		{
			checkRateUsVisibleTime();
		}
		StartCoroutine (callGPEAdd ());
	}

	IEnumerator callGPEAdd()
	{
		Debug.Log ("ad called");
		// Stops LevelTimer's repeating tick so it cannot call levelFail after the level has
		// already ended.
		instance.timer.GetComponent<LevelTimer> ().CancelInvoke ();
		// This wait runs in scaled time, which still advances because timeScale is set to 0 only
		// after it.
		yield return new WaitForSeconds(1.0f);
		MoPubAds.showBanner ();
		MoPubAds.showAd (MoPubAds._interstitialOnGpEndId);
		// Freezes gameplay behind the end panel; the UI controller's buttons set timeScale back to
		// 1 before leaving the scene.
		Time.timeScale = 0;
	}

	public void checkNextLevel()
	{
		if(PlayerPrefs.GetInt("levelno") == 10)
		{
			gpuictrl.lvlCmpltNextBtn.GetComponent<Button>().interactable = false;
		}
		int levelno = PlayerPrefs.GetInt("levelno");
		// Finishing the furthest level unlocked raises both keys; for example, levelno 3 with
		// total 3 stores 4 and 4. Replaying an earlier level only moves levelno; for example,
		// levelno 2 with total 4 stores levelno 3.
		if(PlayerPrefs.GetInt("levelno") >= PlayerPrefs.GetInt("totallevelsno"))
		{
			//increase the value of totallvls and levelno by 1 on next level clk
			levelno = levelno + 1;
			PlayerPrefs.SetInt("levelno",levelno);
			PlayerPrefs.SetInt("totallevelsno",levelno);
		}else{
			levelno = levelno + 1;
			PlayerPrefs.SetInt("levelno",levelno);
		}
	}

	public void levelFail()
	{
		gpuictrl.subObjectives.SetActive (false);
		if(PlayerPrefs.GetInt(MoPubAds._RemoveAdPrefs) == 1)
		{

			gpuictrl.removeads.SetActive(false);
		}
		else{

			gpuictrl.removeads.SetActive(true);
		}
		// Both timer fields at zero means LevelTimer made this call, so the times-up panel shows;
		// any other call, such as player death, shows the normal fail panel.
		if(timer.GetComponent<LevelTimer>().countdown <= 0 && timer.GetComponent<LevelTimer>().minute <= 0){
			gpuictrl.levelTimesUpPanel.SetActive (true);
			if (SoundManager.instance != null) {
				SoundManager.instance.levelFail.Play ();
			}
		}else{
		gpuictrl.levelFailPanel.SetActive (true);
			if (SoundManager.instance != null) {
				SoundManager.instance.levelFail.Play ();
			}
		}
		if (SoundManager.instance != null) {
			SoundManager.instance.musicSource.enabled = false;
			}
		StartCoroutine (callGPEAdd ());
	}

	void checkRateUsVisibleTime()
	{
		int rateVal = PlayerPrefs.GetInt("rateuscount");
		rateVal = rateVal + 1;
		PlayerPrefs.SetInt("rateuscount",rateVal);
		// The counter is reset to 0 here, so the rate-us panel replaces the level-complete panel
		// on every third call: counts 1 and 2 do nothing, and 3 shows the panel and resets.
		if(PlayerPrefs.GetInt("rateuscount") == 3)//We will set rateus panel visible after every 3 complete
		{
			gpuictrl.removeads.SetActive(false);
			gpuictrl.levelCompletePanel.SetActive(false);
			gpuictrl.levelRateUsPanel.SetActive(true);
			PlayerPrefs.SetInt("rateuscount",0);
			rateVal = 0;
		}
	}

	public void OnSuccess(string cat, string SkuId, float one)
    {
        // Only this fixed SKU id grants ad removal; the flag is saved at once and the banner is
        // destroyed.
        if (SkuId == "android.test.purchased")
        {
            PlayerPrefs.SetInt(MoPubAds._RemoveAdPrefs, 1);
            PlayerPrefs.Save();
           
            MoPubAds.destroyBanner();
        }
    }
    public void OnEnable()
    {
        // Subscribing while enabled and unsubscribing on disable keeps a disabled or destroyed
        // manager off the static plugin event.
        IAPPlugin.onPurchaseSuccessfullEvent += OnSuccess;
    }
    
    public void OnDisable()
    {
        IAPPlugin.onPurchaseSuccessfullEvent -= OnSuccess;
    }


	public GameObject aimPoint;
	public GameObject csmgr;
	public GameObject[] armyBase;
}
