using UnityEngine;

public class Level3Activities : MonoBehaviour
{

	public static Level3Activities instance;

	public GameObject a1;
	public GameObject a2;
	// Use this for initialization
	void Start ()
	{
		instance = this;
	}

	// Update is called once per frame
	void Update ()
	{

	}

	/// <summary>
	/// Counts must match exactly: 2 shows a1, 4 shows a2. Objects activated earlier stay active.
	/// </summary>
	public void checkForCurrentActivity ()
	{
		if (GamePlayManager.instance.deathCounter == 2) {
			a1.SetActive (true);
		}

		if (GamePlayManager.instance.deathCounter == 4) {
			a2.SetActive (true);
		}
	}
}
