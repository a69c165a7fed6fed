using UnityEngine;

public class Level9Activities : MonoBehaviour
{
	public static Level9Activities instance;

	public GameObject a1;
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
	/// Only an exact deathCounter of 2 activates a1. Other counts leave it unchanged.
	/// </summary>
	public void checkForCurrentActivity ()
	{
		if (GamePlayManager.instance.deathCounter == 2) {

			a1.SetActive (true);

		}
	}

}
