/*
 * Drives the level selection screen. On Awake it unlocks levels up to the stored totallevelsno and
 * registers a rewarded-video listener that unlocks one more level whenever a video completes.
 * Clicking a level button stores its number in levelno, raises totallevelsno if needed and shows
 * that level's preview image; select_Level then shows the loading object. Two arrow buttons switch
 * between two level panels, and the video button is hidden once 10 levels are unlocked.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelSelectionController : MonoBehaviour {

	public GameObject levelPanel1;
	public GameObject levelPanel2;
	public GameObject loading;
	public GameObject[] lockImg;
	int levelCounter;
	/// <summary>
	/// Highlight images tagged hvr; looked up once in the first Update, then all of them are
	/// cleared on every level click.
	/// </summary>
	GameObject[] hvr;
	public GameObject[] levelImage;
	public GameObject vidBtn;
	public Image leftArrow;
	public Image rightArrow;

	void Awake()
	{
		GoogleAnalyticsV4.getInstance().LogScreen("Game Current status is levelselection");
		unlockLevels ();
		onVideoAvailable ();
	}
	void onVideoAvailable()
	{
		Heyzap.HZIncentivizedAd.SetDisplayListener(
			delegate(string adState, string adTag) {
				if (adState.Equals("available")){
					Debug.Log("*** Unity ***  Heyzap Ad Available *** ");
					vidBtn.SetActive(true);//if video available show video button
				}
				if (adState.Equals("incentivized_result_complete")){
					// A completed video unlocks one more level; unlockLevels then caps the total
					// at 10 and hides the newly unlocked lock image.
					int levls = PlayerPrefs.GetInt("totallevelsno");
					levls = levls+1;
					PlayerPrefs.SetInt("totallevelsno",levls);
					unlockLevels();
					Debug.Log ("*** Unity ***  Heyzap Incentivised Result Complete  *** ");
				}
			}
		);
	}
	void unlockLevels()
	{
		// The cap keeps the loop below to at most ten iterations.
		if (PlayerPrefs.GetInt ("totallevelsno") >= 10)
		{
			PlayerPrefs.SetInt("totallevelsno",10);
		}
		levelImage [0].SetActive (true);
		Debug.Log(PlayerPrefs.GetInt("totallevelsno") + " " +PlayerPrefs.GetInt("levelno"));
		// PlayerPrefs returns 0 for a key never stored; it is saved as 1 so the first level is
		// always unlocked.
		if(PlayerPrefs.GetInt("totallevelsno") == 0)
		{
			PlayerPrefs.SetInt("totallevelsno",1);
		}
		// Hides the first totallevelsno lock icons; for example, a total of 3 unlocks levels 1 to
		// 3.
		for(int i = 0; i < PlayerPrefs.GetInt("totallevelsno");i++)
		{
			lockImg[i].SetActive(false);
		}
	}
	public void leftArrowClicked ()
	{
		leftArrow.enabled = false;
		levelPanel1.SetActive (true);
		rightArrow.enabled = true;
		levelPanel2.SetActive (false);
		if(SoundManager.instance != null)
		{
			SoundManager.instance.effectsButton.Play();
		}
	}
	public void rightArrowClicked ()
	{
		leftArrow.enabled = true;
		levelPanel1.SetActive (false);
		rightArrow.enabled = false;
		levelPanel2.SetActive (true);
		if(SoundManager.instance != null)
		{
			SoundManager.instance.effectsButton.Play();
		}
	}
	// Update is called once per frame
	void Update ()
    {
		if (hvr == null) {
			hvr = GameObject.FindGameObjectsWithTag ("hvr");
		}
		if (PlayerPrefs.GetInt ("totallevelsno") >= 10) {
			vidBtn.SetActive (false);//if all level unlocked dont shw video button
		}
	}
	

	public void select_Level()
	{
		if(SoundManager.instance != null)
		{
			SoundManager.instance.effectsButton.Play();
		}
		if (PlayerPrefs.GetInt ("levelno") == 0) {
			PlayerPrefs.SetInt("levelno",1);
		}
		loading.SetActive(true);
	}
	public void Back()
	{
		if(SoundManager.instance != null)
		{
			SoundManager.instance.effectsButton.Play();
		}
		SceneManager.LoadScene ("MainMenu");
	}
	public void levelNoClick(GameObject levelNo)
	{
		if(SoundManager.instance != null)
		{
			SoundManager.instance.effectsButton.Play();
		}
		foreach(GameObject g in  hvr)
		{
			g.GetComponent<Image> ().enabled = false;
		}
		levelNo.transform.GetChild (0).gameObject.GetComponent<Image> ().enabled =true;
		// The clicked button's object name must be its level number; for example, a button named 4
		// stores levelno 4 and shows levelImage[3].
		int levelN = int.Parse (levelNo.name);
		PlayerPrefs.SetInt ("levelno", levelN);
		Debug.Log("current level Val"+PlayerPrefs.GetInt("levelno"));
		// Picking a level at or beyond the current total raises the total to it, so progress never
		// goes down here.
		if (PlayerPrefs.GetInt ("totallevelsno") <= levelN) {
			PlayerPrefs.SetInt("totallevelsno",levelN);
		}

		for (int i = 0; i < 10; i++) {
			if (i == (levelN - 1)) {
				levelImage [i].SetActive (true);
			} else {
				levelImage [i].SetActive (false);
			}
		}
	}
	public void watchVideo()
	{
		if (SoundManager.instance != null) {
			SoundManager.instance.effectsButton.Play ();
		}
		if(Heyzap.HZIncentivizedAd.IsAvailable())
		{
			Heyzap.HZIncentivizedAd.Show();
		}else{
			// Shows the button's first child as a not-available notice, and the coroutine hides it
			// again after 1.5 seconds.
			vidBtn.transform.GetChild(0).gameObject.SetActive(true);
			StartCoroutine(vidioNotAvailable());
		}
	}
	IEnumerator vidioNotAvailable()
	{
		yield return new WaitForSeconds(1.5f);
		vidBtn.transform.GetChild(0).gameObject.SetActive(false);
	}
}
