/*
 * Types a level's objective into a UI Text one character at a time. Start picks the objective from
 * the "levelno" pref and starts PlayText. PlayText plays a typing sound and unlocks the skip
 * button when done. skipObjectives then starts the level: it shows its root, enables LevelsManager
 * and the timer, hides the panel and enables music.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class UITextTypeWriter : MonoBehaviour
{

	public Text txt;
	public string story;
	public AudioClip clip1;
	int counterObjv;

	public string[] objectiveArray;

	public GamePlayManager gpmanager;

	public GameObject nextbtn;
	public GameObject skipbtn;

	// Use this for initialization
	void Start ()
	{
		// Skip stays locked until PlayText finishes, so the level can't start mid-typing.
		skipbtn.GetComponent<Button> ().interactable = false;


		txt = GetComponent<Text> ();
		txt.text = string.Empty;



		// The typing runs only under a parent named "ObjectivePanel"; anywhere else the text stays
		// empty.
		if (gameObject.transform.parent.name.Equals ("ObjectivePanel")) {
			
			switch (PlayerPrefs.GetInt ("levelno")) {
			
			case 1:

				objectiveArray = new string[] {"Grab the Fastest Horse and Reach to the Castle Wall."};
				break;
			
			case 2:				

				objectiveArray = new string[] {"Take down Guards to invade in Castle."};

				break;
			
			case 3:
				


				objectiveArray = new string[] {"Eliminate 6 Barbarian Guards to Breach inside Castle Quarters."};

				break;


			case 4:
				objectiveArray = new string[] {"Use Your Warrior skills to kill 6 Guards and their Boss."};


				break;


			case 5:

				objectiveArray = new string[] {"Sneak inside the Main Court By eliminating 4 Guards."};

				break;

			case 6:

				objectiveArray = new string[] {"Prove Your Fighting Skills to Kill Multiple Ninja and Barbarian Guards."};

				break;

			case 7:

				objectiveArray = new string[] {"Watch out More Barbarian Guards And Evil Ninja`s are on your way."};

				break;

			case 8:

				objectiveArray = new string[] {"Revenge and Combat with Evil Ninja`s and Deadly Fighters to Kill Another Boss."};
				break;


			case 9:
				objectiveArray = new string[] {"Enter the Main Hall and Kill Boss Barbarian and Samurai Guards."};


				break;


			case 10:

				objectiveArray = new string[] {"Kill The Boss to Win the Battle."};

				break;



			}

			// For a level number outside 1 to 10, no case runs, so this reads whatever
			// objectiveArray already held.
			story = objectiveArray [0];

			txt.text = string.Empty;
			StartCoroutine ("PlayText");

		} 

	} 


	public IEnumerator PlayText ()
	{

		// Each character waits 0.03 s, so a 50-character objective takes about 1.5 s. The typing
		// sound plays after each character only when a SoundManager exists.
		foreach (char letter in story.ToCharArray()) {

			txt.text += letter;
			yield return new WaitForSeconds (0.03f);
		
			if (SoundManager.instance != null) {
				SoundManager.instance.writing.Play ();
			}

		}

		skipbtn.GetComponent<Button> ().interactable = true;

	}


	public void skipObjectives ()
	{
		int levelnumber = PlayerPrefs.GetInt ("levelno");

		// Level n uses index n-1; level 3 shows levelsArray[2].
		gpmanager.lvlmanager.levelsArray [levelnumber - 1].SetActive (true);

		// If the LevelsManager object was inactive, activating it for the first time runs its
		// Awake and Start, and Start calls loadLevel.
		gpmanager.lvlmanager.gameObject.SetActive (true);

		transform.parent.gameObject.SetActive (false);
		counterObjv = 0;
		gpmanager.timer.SetActive (true);


		if (SoundManager.instance != null) {
			
			Debug.Log ("soundmanager");
			SoundManager.instance.effectsButton.Play ();
			// Music is enabled only here, once the objective panel is dismissed, and only when a
			// SoundManager exists.
			SoundManager.instance.musicSource.gameObject.GetComponent<AudioSource> ().enabled = true;
		}



	}
}
