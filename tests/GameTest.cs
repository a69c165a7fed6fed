using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the engine afresh with the example's scenes, and reads what the game printed.
public abstract class GameTest
{
	readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		Engine.Reset();
		MoPubAds.destroyBanner();
		Scenes.Register();
		System.Console.SetOut(output);
	}

	protected static void load(string scene)
	{
		SceneManager.LoadScene(scene);
		Program.Step("");
	}

	// From the menu, as a player comes, into a level past its objective.
	protected static void startLevel(int level)
	{
		PlayerPrefs.SetInt("levelno", level);
		PlayerPrefs.SetInt("totallevelsno", level);
		load("MainMenu");
		load("GamePlayScene");
		play("Objective skipObjectives");
	}

	protected static void kill(params string[] enemies)
	{
		foreach (var enemy in enemies) play(enemy + " TakeDamage 1000");
	}

	protected static void play(params string[] commands)
	{
		foreach (var command in commands) Program.Step(command);
	}

	protected static GameObject find(string name)
	{
		return GameObject.Find(name);
	}

	// What the game printed since the last call.
	protected string printed()
	{
		var text = output.ToString();
		output.GetStringBuilder().Clear();
		return text;
	}
}
