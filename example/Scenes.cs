// The host's part of each scene: the objects, components and references that the scripts of that scene use,
// named as the scripts look them up. No scene files, art or physics.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Invector;
using Invector.CharacterController;

public static class Scenes
{
	// The enemies of each level, as LevelsManager.loadLevel sets its enemyLimit.
	static readonly int[] enemyLimits = { 2, 4, 6, 7, 4, 4, 6, 7, 3, 4 };

	public static void Register()
	{
		SceneManager.builders["Splash"] = () => make("Splash").AddComponent<LoadMainMenu>();
		SceneManager.builders["MainMenu"] = mainMenu;
		SceneManager.builders["LevelSelection"] = levelSelection;
		SceneManager.builders["GamePlayScene"] = gamePlay;
	}

	static GameObject make(string name, GameObject parent = null, bool active = true)
	{
		var g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		g.SetActive(active);
		return g;
	}

	static T add<T>(string name, GameObject parent = null, bool active = true) where T : Component
	{
		return make(name, parent, active).AddComponent<T>();
	}

	static void mainMenu()
	{
		add<SoundManager>("SoundManager");
		add<AudioSource>("effectsButton");
		add<AudioSource>("music");
		var menu = add<MainMenuController>("MainMenu");
		menu.exitPanel = make("ExitPanel", null, false);
		menu.removeads = make("RemoveAds");
	}

	static void levelSelection()
	{
		add<AudioSource>("effectsButton");
		var select = add<LevelSelectionController>("LevelSelection");
		select.levelPanel1 = make("LevelPanel1");
		select.levelPanel2 = make("LevelPanel2", null, false);
		select.lockImg = new GameObject[10];
		select.levelImage = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			var button = make((i + 1).ToString(), i < 5 ? select.levelPanel1 : select.levelPanel2);
			var highlight = add<Image>("Highlight" + (i + 1), button);
			highlight.gameObject.tag = "hvr";
			highlight.enabled = false;
			select.lockImg[i] = make("Lock" + (i + 1), button);
			select.levelImage[i] = make("LevelImage" + (i + 1), null, false);
		}
		select.vidBtn = make("VideoButton");
		make("VideoNotAvailable", select.vidBtn, false);
		select.leftArrow = add<Image>("LeftArrow");
		select.leftArrow.enabled = false;
		select.rightArrow = add<Image>("RightArrow");
		select.loading = add<AsynchLoadingScene>("Loading", null, false).gameObject;
	}

	static void gamePlay()
	{
		foreach (var sound in new[] { "effectsButton", "writing", "levelComp", "levelFail" }) add<AudioSource>(sound);
		add<AudioSource>("music").enabled = false;
		var manager = add<GamePlayManager>("GamePlayManager");
		var ui = manager.gpuictrl = add<GamePlayUIController>("GamePlayUI");
		ui.gpManager = manager;
		ui.pausePanel = make("PausePanel", null, false);
		ui.levelCompletePanel = make("LevelCompletePanel", null, false);
		ui.lvlCmpltNextBtn = add<Button>("NextButton", ui.levelCompletePanel).gameObject;
		ui.levelFailPanel = make("LevelFailPanel", null, false);
		ui.levelTimesUpPanel = make("TimesUpPanel", null, false);
		ui.levelRateUsPanel = make("RateUsPanel", null, false);
		ui.removeads = make("RemoveAds", null, false);
		ui.subObjectives = make("SubObjectives");
		ui.InfoPanel = make("InfoPanel", null, false);
		ui.helpScreen = make("HelpScreen", null, false);
		ui.helpHorse = make("HelpHorse", ui.helpScreen, false);
		ui.helpPlayer = make("HelpPlayer", ui.helpScreen, false);
		ui.disableJI = add<InvectorJoystick>("Joystick").gameObject;
		ui.playerControls = make("PlayerControls");
		ui.horseControls = make("HorseControls", null, false);

		add<vThirdPersonCamera>("Camera");
		manager.player = make("Player", null, false);
		manager.player.AddComponent<Rider3rdPerson>();
		manager.player.AddComponent<InvectorCompatible>();
		manager.player.AddComponent<vMeleeManager>();
		manager.horse = make("Horse", null, false);
		manager.horse.AddComponent<HorseActivities>();
		manager.horse.AddComponent<bl_MiniMapItem>();
		manager.horse.AddComponent<Collider>();
		manager.ninjaClaws = new[] { make("NinjaClawLeft", null, false), make("NinjaClawRight", null, false) };
		manager.ninjaSword = make("NinjaSword", null, false);
		manager.timer = add<Text>("Timer", null, false).gameObject;
		manager.timer.AddComponent<LevelTimer>();

		var panel = make("ObjectivePanel");
		var writer = manager.textwriter = add<Text>("Objective", panel).gameObject.AddComponent<UITextTypeWriter>();
		writer.gpmanager = manager;
		writer.skipbtn = add<Button>("SkipButton", panel).gameObject;
		writer.nextbtn = add<Button>("NextObjectiveButton", panel).gameObject;
		add<Text>("ObjectiveInfo").gameObject.AddComponent<CurrentObjectiveInfo>();
		add<LookTowardEnemy>("LookTowardEnemy");

		var levels = manager.lvlmanager = add<LevelsManager>("Levels", null, false);
		levels.levelsArray = new GameObject[10];
		levels.levelsposition = new GameObject[10];
		for (int n = 1; n <= 10; n++)
		{
			var level = levels.levelsArray[n - 1] = make("Level" + n, levels.gameObject, false);
			var activities = level.AddComponent(typeof(LevelsManager).Assembly.GetType("Level" + n + "Activities"));
			levels.levelsposition[n - 1] = make("StartPosition" + n, levels.gameObject);
			levels.levelsposition[n - 1].transform.position = new Vector3(100 * n, 0, 0);
			// The enemies: two at the start, two more in each wave that the activities open, the last wave the rest.
			var waves = new List<GameObject> { level };
			for (int w = 1; activities.GetType().GetField("a" + w) != null; w++)
			{
				waves.Add(make("a" + w, level, false));
				activities.GetType().GetField("a" + w).SetValue(activities, waves[w]);
			}
			if (n == 1)
			{
				// Level 1 starts with none: its a1 holds the trigger where the horse stops, its a2 the enemies.
				make("stopHorse", waves[1]).AddComponent<Collider>();
				waves.RemoveRange(0, 2);
			}
			for (int e = 1; e <= enemyLimits[n - 1]; e++)
			{
				var enemy = make("Enemy" + n + "_" + e, waves[Math.Min((e - 1) / 2, waves.Count - 1)]);
				enemy.transform.position = new Vector3(100 * n + e, 0, 10);
				enemy.AddComponent<v_AIController>();
				enemy.AddComponent<Collider>();
			}
		}
	}
}
