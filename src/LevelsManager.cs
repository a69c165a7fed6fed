/*
 * Sets up the level stored under the "levelno" PlayerPrefs key. On start it chooses that level's
 * enemy limit, gear, health and spawn point, then activates its root object and the player. It
 * also routes in-level events to the matching LevelNActivities singleton. Levels 1 to 10 each have
 * a case, and both arrays are indexed by level number minus one.
 */
using UnityEngine;

public class LevelsManager : MonoBehaviour
{
	public static LevelsManager instance;
	/// <summary>
	/// Root objects for each level; levelsArray[n-1] belongs to level n, so all ten levels need ten
	/// entries.
	/// </summary>
	public GameObject[] levelsArray;

	/// <summary>
	/// Spawn markers paired index-for-index with levelsArray; level 4 uses levelsposition[3].
	/// </summary>
	public GameObject[] levelsposition;


	public int currentEnemyWave, enemyLimit;

	/// <summary>
	/// The singleton is assigned in Awake, so other scripts can reach it from their own Start.
	/// </summary>
	void Awake ()
	{
		instance = this;
	}


	void Start ()
	{
		loadLevel ();
	}

	public void loadLevel ()
	{

		// PlayerPrefs.GetInt returns 0 when "levelno" is missing, and 0 or any value above 10
		// matches no case. Then no level root is shown, but the player is still activated where it
		// stands.
		switch (PlayerPrefs.GetInt ("levelno")) {

		// Level 1 starts on the horse, so horse controls replace player controls and the horse is
		// enabled; no sword is given.
		case 1:
			enemyLimit = 2;

			GamePlayUIController.instance.playerControls.SetActive (false);
			GamePlayUIController.instance.horseControls.SetActive (true);

			GamePlayManager.instance.horse.SetActive (true);

			GamePlayManager.instance.player.transform.position = levelsposition [0].transform.position;
			levelsArray [0].SetActive (true);

			break;

		case 2:

			enemyLimit = 4;
			GamePlayManager.instance.ninjaSword.SetActive (true);

			GamePlayManager.instance.player.transform.position = levelsposition [1].transform.position;
			levelsArray [1].SetActive (true);

			break;

		case 3:

			enemyLimit = 6;
			GamePlayManager.instance.ninjaSword.SetActive (true);
			GamePlayManager.instance.player.transform.position = levelsposition [2].transform.position;
			levelsArray [2].SetActive (true);



			break;


		case 4:
			enemyLimit = 7;
			GamePlayManager.instance.ninjaSword.SetActive (true);

			GamePlayManager.instance.player.transform.position = levelsposition [3].transform.position;
			levelsArray [3].SetActive (true);

			break;

		// From level 5 onward the player's maxHealth is also raised to 500.
		case 5:
			enemyLimit = 4;
			GamePlayManager.instance.ninjaSword.SetActive (true);

			GamePlayManager.instance.player.GetComponent<Invector.CharacterController.vThirdPersonController> ().maxHealth = 500f;
			GamePlayManager.instance.player.transform.position = levelsposition [4].transform.position;
			levelsArray [4].SetActive (true);

			break;


		case 6:
			enemyLimit = 4;
			GamePlayManager.instance.ninjaSword.SetActive (true);
			GamePlayManager.instance.player.GetComponent<Invector.CharacterController.vThirdPersonController> ().maxHealth = 500f;
			GamePlayManager.instance.player.transform.position = levelsposition [5].transform.position;
			levelsArray [5].SetActive (true);

			break;


		case 7:
			enemyLimit = 6;
			GamePlayManager.instance.ninjaSword.SetActive (true);
			GamePlayManager.instance.player.GetComponent<Invector.CharacterController.vThirdPersonController> ().maxHealth = 500f;
			GamePlayManager.instance.player.transform.position = levelsposition [6].transform.position;
			levelsArray [6].SetActive (true);

			break;


		case 8:

			enemyLimit = 7;
			GamePlayManager.instance.ninjaSword.SetActive (true);
			GamePlayManager.instance.player.GetComponent<Invector.CharacterController.vThirdPersonController> ().maxHealth = 500f;
			GamePlayManager.instance.player.transform.position = levelsposition [7].transform.position;
			levelsArray [7].SetActive (true);

			break;
		
		case 9:
			enemyLimit = 3;
			GamePlayManager.instance.ninjaSword.SetActive (true);
			GamePlayManager.instance.player.GetComponent<Invector.CharacterController.vThirdPersonController> ().maxHealth = 500f;
			GamePlayManager.instance.player.transform.position = levelsposition [8].transform.position;
			levelsArray [8].SetActive (true);

			break;

		case 10:
			enemyLimit = 4;
			GamePlayManager.instance.ninjaSword.SetActive (true);
			GamePlayManager.instance.player.GetComponent<Invector.CharacterController.vThirdPersonController> ().maxHealth = 500f;
			GamePlayManager.instance.player.transform.position = levelsposition [9].transform.position;
			levelsArray [9].SetActive (true);

			break;

		}

		// The player is activated only after it has been moved, so it appears at the spawn point.
		GamePlayManager.instance.player.SetActive (true);
	}



	// Update is called once per frame
	void Update ()
	{
		

	}

	/// <summary>
	/// Forwards an event to the current level's activity script. Only level 1 receives the
	/// triggering object. Each LevelNActivities.instance is assigned in that script's Start, so it
	/// must have run first.
	/// </summary>
	public void acknowledgeCurrentlevelActivity (GameObject currentObject)
	{
		switch (PlayerPrefs.GetInt ("levelno")) {
		
		case 1:
			Level1Activities.instance.checkForCurrentActivity (currentObject);
			break;		

		case 2:

			Level2Activities.instance.checkForCurrentActivity ();
			break;


		case 3:
			Level3Activities.instance.checkForCurrentActivity ();
			break;


		case 4:

			Level4Activities.instance.checkForCurrentActivity ();
			break;


		case 5:

			Level5Activities.instance.checkForCurrentActivity ();
			break;


		case 6:

			Level6Activities.instance.checkForCurrentActivity ();
			break;


		case 7:

			Level7Activities.instance.checkForCurrentActivity ();
			break;


		case 8:
			Level8Activities.instance.checkForCurrentActivity ();
			break;


		case 9:
			Level9Activities.instance.checkForCurrentActivity ();
			break;


		case 10:
			Level10Activities.instance.checkForCurrentActivity ();
			break;

		}

	}

}
