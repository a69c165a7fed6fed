/*
 * Runs the level-1 horse sequence. Update detects mounting by seeing the player's vMeleeManager
 * disabled, then shows the first activity object a1. LevelsManager later forwards trigger objects
 * to checkForCurrentActivity. When the rider reaches the "stopHorse" marker, that method dismounts
 * the rider and swaps a1 for a2.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Level1Activities : MonoBehaviour
{
	public static Level1Activities instance;

	public GameObject a1;
	public GameObject a2;
	public bool isHorseStopped;
	public bool isMounted;
	// Use this for initialization
	void Start ()
	{
		instance = this;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The flag is cleared on the frame it is seen, so the log prints once for each time it is
		// set.
		if (isHorseStopped) {
			isHorseStopped = false;
			Debug.Log ("Hello I am stoped unmount please");
	
		}

		if (GamePlayManager.instance.player.GetComponent<vMeleeManager> () != null && !GamePlayManager.instance.player.GetComponent<vMeleeManager> ().enabled) {

			// isMounted latches to true and is never reset here, so a1 is shown and the horse's
			// minimap item is disabled only once.
			if (!isMounted) {
				isMounted = true;

				a1.SetActive (true);

				GamePlayManager.instance.horse.GetComponent<bl_MiniMapItem> ().enabled = false;
			}
		}
	}

	public void checkForCurrentActivity (GameObject currentObject)
	{

		// Acts only while a1 exists and is active, and only when one of its children has the same
		// name as currentObject and that name is "stopHorse".
		if (this.a1 != null) {
			if (a1.activeSelf) {
				for (int i = 0; i < a1.transform.childCount; i++) {
		
					if (a1.transform.GetChild (i).gameObject.name == currentObject.name && currentObject.name.Equals ("stopHorse")) {
			
						GamePlayUIController.instance.disableJI.GetComponent<InvectorJoystick> ().enabled = false;

						GamePlayManager.instance.player.GetComponent<Rider3rdPerson> ().Mounted = false;

						GamePlayUIController.instance.playerControls.SetActive (true);
						GamePlayUIController.instance.horseControls.SetActive (false);

						// The joystick stays disabled for three seconds after dismounting and is
						// then re-enabled by the coroutine.
						StartCoroutine (enableControlsJoystick ());

						a2.SetActive (true);
						Destroy (a1);
					}
				}
			}
		}

	}

	/// <summary>
	/// Waits three seconds before restoring the joystick and showing the first two ninjaClaws
	/// objects, so ninjaClaws needs at least two entries.
	/// </summary>
	IEnumerator enableControlsJoystick ()
	{

		yield return new WaitForSeconds (3f);
		GamePlayUIController.instance.disableJI.GetComponent<InvectorJoystick> ().enabled = true;

		GamePlayManager.instance.ninjaClaws [0].SetActive (true);
		GamePlayManager.instance.ninjaClaws [1].SetActive (true);

	}


}
