using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadMainMenu : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		Invoke ("loadScene", 2f);
	}

	void loadScene ()
	{
		SceneManager.LoadScene ("MainMenu");
	}

	// Update is called once per frame
	void Update ()
	{

	}
}
