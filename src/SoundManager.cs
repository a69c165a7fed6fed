/*
 * Keeps one persistent holder of game AudioSources. Awake keeps the first instance across scene
 * loads and destroys later copies. Each frame Update searches the current scene for objects with
 * fixed names and rebinds the matching fields, so callers reach sounds through
 * SoundManager.instance.
 */
using UnityEngine;
using System;

public class SoundManager : MonoBehaviour
{
	public static SoundManager instance = null;
	/// <summary>
	/// Pitch bounds used by RandomizeSfx; the defaults allow a 5% swing either way around 1.
	/// </summary>
	public float lowPitchRange = .95f;
	public float highPitchRange = 1.05f;




	public AudioSource effectsButton;
	public AudioSource levelComp;
	public AudioSource levelFail;
	public AudioSource timesUp;
	public AudioSource Drone;
	public AudioSource machineGunFire;
	public AudioSource ak47Fire;

	public AudioSource blast;
	public AudioSource smallblast;
	public AudioSource enemydeath;

	public AudioSource watersplash;
	public AudioSource writing;
	public AudioSource bullethit;
	public AudioSource racerCount;
	public AudioSource death;
	public AudioSource police;
	public AudioSource swordHit;

	public AudioSource musicSource;

	void Awake ()
	{
		// The first instance becomes the singleton. A copy arriving with a later scene finds
		// instance already set and destroys its own GameObject.
		if (instance == null) {
			instance = this;
		} else if (instance != this) {
		  
			Destroy (this.gameObject);
		}


		DontDestroyOnLoad (gameObject);
	}


	public void PlaySingle (AudioClip clip)
	{
	}

	// Update is called once per frame
	void Update ()
	{

		// When a name is not found, the field keeps its earlier reference. Drone, machineGunFire,
		// ak47Fire and watersplash are never looked up, so they keep whatever was assigned in the
		// inspector.
		if (GameObject.Find ("writing") != null) {
			writing = GameObject.Find ("writing").GetComponent<AudioSource> ();

		}

		if (GameObject.Find ("effectsButton") != null) {
			effectsButton = GameObject.Find ("effectsButton").GetComponent<AudioSource> ();
		}

		if (GameObject.Find ("music") != null) {
			musicSource = GameObject.Find ("music").GetComponent<AudioSource> ();
		}

		if (GameObject.Find ("levelComp") != null) {
			levelComp = GameObject.Find ("levelComp").GetComponent<AudioSource> ();

		}

		if (GameObject.Find ("levelFail") != null) {
			levelFail = GameObject.Find ("levelFail").GetComponent<AudioSource> ();
		}

		if (GameObject.Find ("timesUp") != null) {
			timesUp = GameObject.Find ("timesUp").GetComponent<AudioSource> ();
		}

		if (GameObject.Find ("enemydeath") != null) {
			enemydeath = GameObject.Find ("enemydeath").GetComponent<AudioSource> ();
		}


		if (GameObject.Find ("bullethit") != null) {
			bullethit = GameObject.Find ("bullethit").GetComponent<AudioSource> ();
		}


		if (GameObject.Find ("racerCount") != null) {
			racerCount = GameObject.Find ("racerCount").GetComponent<AudioSource> ();
		}


		if (GameObject.Find ("death") != null) {
			death = GameObject.Find ("death").GetComponent<AudioSource> ();
		}


		if (GameObject.Find ("police") != null) {
			police = GameObject.Find ("police").GetComponent<AudioSource> ();
		}


		if (GameObject.Find ("blast") != null) {
			blast = GameObject.Find ("blast").GetComponent<AudioSource> ();
		}


		if (GameObject.Find ("smallblast") != null) {
			smallblast = GameObject.Find ("smallblast").GetComponent<AudioSource> ();
		}

		if (GameObject.Find ("swordHit") != null) {
			swordHit = GameObject.Find ("swordHit").GetComponent<AudioSource> ();

		}
	}

	public void RandomizeSfx (params AudioClip[] clips)
	{
		// The int overload excludes its upper bound, so three clips give an index from 0 to 2. The
		// float overload picks a pitch between the two pitch bounds.
		int randomIndex = UnityEngine.Random.Range (0, clips.Length);
		float randomPitch = UnityEngine.Random.Range (lowPitchRange, highPitchRange);
	}
}
