/*
 * Sets this object's Text to the objective for the level number stored in PlayerPrefs under
 * levelno. The text is chosen once in Start and is not changed while the level runs, because
 * Update is empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class CurrentObjectiveInfo : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Only levels 1 to 10 have a description. Any other value, including the 0 that
		// PlayerPrefs returns when levelno was never stored, leaves the text as it was set in the
		// scene.
		switch(PlayerPrefs.GetInt("levelno"))
		{
		case 1:
				GetComponent<Text>().text = "Go and destroy one enemy ship.";

						break;
		case 2:
				GetComponent<Text>().text = "Destroy 1 enemy ship and 1 battleship helicopter.";

			break;
		case 3:
				GetComponent<Text>().text = "Destroy 2 enemy ships and a fighter plane that are patrolling at different locations on sea.";

			break;
		case 4:
				GetComponent<Text>().text = "Ships helicopters and fighter plane are protecting base, You have to destroy ships and battleship helicopter.";

			break;
		case 5:
				GetComponent<Text>().text = "Destroy fighter plane and enemy vehicles that are patrolling in base.";

			break;

		case 6:
				GetComponent<Text>().text = "Go find and destroy all the enemy ships.";

			break;
		case 7:
				GetComponent<Text>().text = "Go and destroy fighter plane, helicopter and enemy vehicles.";

			break;
		case 8:
				GetComponent<Text>().text = "Destroy big giant tank at enemy base.";

			break;
		case 9:
				GetComponent<Text>().text = "Destroy 5 ships and 2 battleship helicopters and a fighter plane.";
			break;
		case 10:
				GetComponent<Text>().text = "Destroy 3 enemy vehicles, 5 ships 2 battleship helicopters and a fighter plane.";
			break;
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
