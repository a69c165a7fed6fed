using Invector;
using Invector.CharacterController;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GamePlayTests : GameTest
{
	static void killLevelTwo()
	{
		kill("Enemy2_1", "Enemy2_2", "Enemy2_3", "Enemy2_4");
	}

	[Fact]
	public void objectiveTypesOutThenSkipStartsTheLevelTimerAndMusic()
	{
		PlayerPrefs.SetInt("levelno", 3);
		load("MainMenu");
		load("GamePlayScene");
		var text = find("Objective").GetComponent<Text>();
		Assert.InRange(text.text.Length, 1, 3);
		Assert.False(find("SkipButton").GetComponent<Button>().interactable);
		play("wait 3");
		Assert.Equal("Eliminate 6 Barbarian Guards to Breach inside Castle Quarters.", text.text);
		Assert.True(find("SkipButton").GetComponent<Button>().interactable);
		Assert.Equal("Destroy 2 enemy ships and a fighter plane that are patrolling at different locations on sea.", find("ObjectiveInfo").GetComponent<Text>().text);
		Assert.Null(find("Levels"));
		play("Objective skipObjectives");
		Assert.Null(find("ObjectivePanel"));
		Assert.NotNull(find("Level3"));
		Assert.NotNull(find("Timer"));
		Assert.True(find("music").GetComponent<AudioSource>().enabled);
	}

	[Fact]
	public void levelLoadSetsLimitControlsHealthAndStartPosition()
	{
		startLevel(1);
		Assert.Equal(2, LevelsManager.instance.enemyLimit);
		Assert.NotNull(find("HorseControls"));
		Assert.Null(find("PlayerControls"));
		Assert.NotNull(find("Horse"));
		Assert.Null(find("NinjaSword"));
		Assert.Equal(100f, find("Player").GetComponent<vThirdPersonController>().maxHealth);
		Assert.Equal(find("StartPosition1").transform.position, find("Player").transform.position);
		startLevel(5);
		Assert.Equal(4, LevelsManager.instance.enemyLimit);
		Assert.NotNull(find("PlayerControls"));
		Assert.Null(find("Horse"));
		Assert.NotNull(find("NinjaSword"));
		Assert.Equal(500f, find("Player").GetComponent<vThirdPersonController>().maxHealth);
		Assert.Equal(find("StartPosition5").transform.position, find("Player").transform.position);
		Assert.NotNull(find("Level5"));
		Assert.Null(find("Level1"));
	}

	[Fact]
	public void levelOneRideFollowsTheCameraAndStopHorseDismountsAndBringsTheEnemies()
	{
		startLevel(1);
		var player = find("Player");
		var camera = find("Camera").GetComponent<vThirdPersonCamera>();
		Assert.Null(find("stopHorse"));
		play("Player Mounted true", "axis Mouse X 30");
		Assert.False(player.GetComponent<vMeleeManager>().enabled);
		Assert.NotNull(find("stopHorse"));
		Assert.False(find("Horse").GetComponent<bl_MiniMapItem>().enabled);
		Assert.Equal("Riding", camera.currentStateName);
		Assert.NotEqual(0f, camera.mouseX);
		Assert.Equal(camera.transform.forward, player.transform.forward);
		play("Horse OnTriggerEnter stopHorse");
		Assert.True(player.GetComponent<vMeleeManager>().enabled);
		Assert.NotNull(find("PlayerControls"));
		Assert.Null(find("HorseControls"));
		Assert.Null(find("stopHorse"));
		Assert.NotNull(find("Enemy1_1"));
		Assert.False(find("Joystick").GetComponent<InvectorJoystick>().enabled);
		float heading = camera.mouseX;
		play("wait 2.9");
		Assert.Equal(heading, camera.mouseX);
		Assert.Null(find("NinjaClawLeft"));
		play("wait 0.2");
		Assert.True(find("Joystick").GetComponent<InvectorJoystick>().enabled);
		Assert.NotNull(find("NinjaClawLeft"));
		Assert.NotNull(find("NinjaClawRight"));
		kill("Enemy1_1", "Enemy1_2");
		Assert.NotNull(find("LevelCompletePanel"));
	}

	[Fact]
	public void deathsOpenEachWaveAtItsCountAndCompleteTheLevelAtItsLimit()
	{
		startLevel(4);
		kill("Enemy4_1");
		Assert.Null(find("Enemy4_3"));
		kill("Enemy4_2");
		Assert.NotNull(find("Enemy4_3"));
		kill("Enemy4_3");
		Assert.Null(find("Enemy4_5"));
		kill("Enemy4_4");
		Assert.NotNull(find("Enemy4_5"));
		kill("Enemy4_5");
		Assert.Null(find("Enemy4_7"));
		kill("Enemy4_6");
		Assert.NotNull(find("Enemy4_7"));
		Assert.Null(find("LevelCompletePanel"));
		kill("Enemy4_7");
		Assert.NotNull(find("LevelCompletePanel"));
		Assert.Null(find("LevelFailPanel"));
	}

	[Fact]
	public void playerDeathWithTimeLeftFailsTheLevel()
	{
		startLevel(2);
		play("Player TakeDamage 60");
		Assert.Null(find("LevelFailPanel"));
		play("Player TakeDamage 60");
		Assert.NotNull(find("LevelFailPanel"));
		Assert.Null(find("TimesUpPanel"));
	}

	[Fact]
	public void timerCountsGameSecondsHoldsWhilePausedAndTimesUpAtZero()
	{
		startLevel(2);
		var timer = find("Timer").GetComponent<Text>();
		play("wait 1.1");
		Assert.Equal("2 : 59", timer.text);
		play("GamePlayUI pauseButton", "wait 3");
		Assert.Equal("2 : 59", timer.text);
		play("GamePlayUI pauseResume", "wait 1");
		Assert.Equal("2 : 58", timer.text);
		play("Timer countdown 0", "wait 1");
		Assert.Equal("1 : 59", timer.text);
		play("Timer minute 0", "Timer countdown 1", "wait 2.1");
		Assert.NotNull(find("TimesUpPanel"));
		Assert.Null(find("LevelFailPanel"));
	}

	[Fact]
	public void levelCompleteUnlocksAndChoosesTheNextThenAdsStopTheGameAndNextPlaysIt()
	{
		startLevel(2);
		printed();
		killLevelTwo();
		Assert.NotNull(find("LevelCompletePanel"));
		Assert.NotNull(find("RemoveAds"));
		Assert.Contains("sound levelComp", printed());
		Assert.False(find("music").GetComponent<AudioSource>().enabled);
		Assert.Equal(3, PlayerPrefs.GetInt("levelno"));
		Assert.Equal(3, PlayerPrefs.GetInt("totallevelsno"));
		Assert.True(find("NextButton").GetComponent<Button>().interactable);
		play("wait 1.1");
		Assert.Contains("showAd " + MoPubAds._interstitialOnGpEndId, printed());
		Assert.Equal(0f, Time.timeScale);
		play("GamePlayUI Next", "Objective skipObjectives");
		Assert.Equal(1f, Time.timeScale);
		Assert.NotNull(find("Level3"));
	}

	[Fact]
	public void completingBelowTheHighestKeepsTheUnlockedCountAndRestartReplaysIt()
	{
		startLevel(2);
		PlayerPrefs.SetInt("totallevelsno", 5);
		killLevelTwo();
		Assert.Equal(3, PlayerPrefs.GetInt("levelno"));
		Assert.Equal(5, PlayerPrefs.GetInt("totallevelsno"));
		play("GamePlayUI levelCompleteRestart", "Objective skipObjectives");
		Assert.NotNull(find("Level2"));
	}

	[Fact]
	public void afterLevelTenThereIsNoNextAndNextGoesToTheMainMenu()
	{
		startLevel(10);
		kill("Enemy10_1", "Enemy10_2", "Enemy10_3", "Enemy10_4");
		Assert.False(find("NextButton").GetComponent<Button>().interactable);
		play("GamePlayUI Next");
		Assert.NotNull(find("MainMenu"));
	}

	[Fact]
	public void rateUsComesEveryThirdCompletionUntilRated()
	{
		PlayerPrefs.SetInt("rateuscount", 1);
		startLevel(2);
		killLevelTwo();
		Assert.Null(find("RateUsPanel"));
		play("GamePlayUI levelCompleteRestart", "Objective skipObjectives");
		killLevelTwo();
		Assert.NotNull(find("RateUsPanel"));
		Assert.Null(find("LevelCompletePanel"));
		Assert.Equal(0, PlayerPrefs.GetInt("rateuscount"));
		play("GamePlayUI Cancel");
		Assert.NotNull(find("LevelCompletePanel"));
		Assert.Null(find("RateUsPanel"));
		printed();
		play("GamePlayUI rateUS");
		Assert.Contains("OpenURL market://details", printed());
		PlayerPrefs.SetInt("rateuscount", 2);
		play("GamePlayUI levelCompleteRestart", "Objective skipObjectives");
		killLevelTwo();
		Assert.Null(find("RateUsPanel"));
		Assert.Equal(2, PlayerPrefs.GetInt("rateuscount"));
		play("GamePlayUI levelCompleteMainMenu");
		Assert.NotNull(find("MainMenu"));
	}

	[Fact]
	public void rateUsCountsLevelNineButNotTheLastLevel()
	{
		PlayerPrefs.SetInt("rateuscount", 2);
		startLevel(9);
		kill("Enemy9_1", "Enemy9_2", "Enemy9_3");
		Assert.NotNull(find("RateUsPanel"));
		PlayerPrefs.SetInt("rateuscount", 2);
		startLevel(10);
		kill("Enemy10_1", "Enemy10_2", "Enemy10_3", "Enemy10_4");
		Assert.Null(find("RateUsPanel"));
	}

	[Fact]
	public void levelFailSoundsStopsMusicShowsTheAdAndRestartsOrLeaves()
	{
		startLevel(2);
		printed();
		play("Player TakeDamage 1000");
		Assert.Contains("sound levelFail", printed());
		Assert.False(find("music").GetComponent<AudioSource>().enabled);
		Assert.Null(find("SubObjectives"));
		play("wait 1.1");
		Assert.Contains("showAd " + MoPubAds._interstitialOnGpEndId, printed());
		play("GamePlayUI Restart", "Objective skipObjectives");
		Assert.Equal(1f, Time.timeScale);
		Assert.NotNull(find("Level2"));
		play("Player TakeDamage 1000", "GamePlayUI MainMenu");
		Assert.NotNull(find("MainMenu"));
	}

	[Fact]
	public void pauseAfterAQuarterSecondThenResumeRestartOrMainMenu()
	{
		startLevel(2);
		var player = find("Player").GetComponent<vThirdPersonController>();
		play("GamePlayUI pauseButton");
		Assert.Null(find("PausePanel"));
		play("wait 0.3");
		Assert.NotNull(find("PausePanel"));
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0.0001f, player.timeScale);
		play("GamePlayUI pauseResume");
		Assert.Null(find("PausePanel"));
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, player.timeScale);
		play("GamePlayUI pauseButton", "wait 0.3", "GamePlayUI pauseRestart");
		Assert.NotNull(find("ObjectivePanel"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1f, AudioListener.volume);
		play("Objective skipObjectives", "GamePlayUI pauseButton", "wait 0.3");
		printed();
		play("GamePlayUI pauseMainMenu");
		Assert.Contains("showAd " + MoPubAds._interstitialOnGpEndId, printed());
		Assert.NotNull(find("MainMenu"));
		Assert.Equal(1f, AudioListener.volume);
	}

	[Fact]
	public void helpShowsTheHorseHelpOnLevelOneAndTheFightingHelpAfterAndInfoHides()
	{
		startLevel(1);
		play("GamePlayUI showHelpPanel");
		Assert.NotNull(find("HelpHorse"));
		Assert.Null(find("HelpPlayer"));
		Assert.Equal(0f, Time.timeScale);
		play("GamePlayUI hideInfoAndHelp", "GamePlayUI showInfoPanel");
		Assert.Null(find("HelpScreen"));
		Assert.NotNull(find("InfoPanel"));
		Assert.Equal(0f, Time.timeScale);
		play("GamePlayUI hideInfoAndHelp");
		Assert.Null(find("InfoPanel"));
		Assert.Equal(1f, Time.timeScale);
		startLevel(2);
		play("GamePlayUI showHelpPanel");
		Assert.NotNull(find("HelpPlayer"));
		Assert.Null(find("HelpHorse"));
	}

	[Fact]
	public void lookTowardEnemyFacesItsEnemyOnlyWhileToldAndWhileItHasAnAI()
	{
		startLevel(2);
		var enemy = find("Enemy2_1").transform;
		var looker = find("LookTowardEnemy").transform;
		play("LookTowardEnemy enemy Enemy2_1");
		Assert.NotEqual((enemy.position - looker.position).normalized, looker.forward);
		play("LookTowardEnemy islookingToEnemy true");
		Assert.Equal((enemy.position - looker.position).normalized, looker.forward);
		Object.Destroy(enemy.GetComponent<v_AIController>());
		play("");
		enemy.position = new Vector3(0, 0, -10);
		play("");
		Assert.NotEqual((enemy.position - looker.position).normalized, looker.forward);
	}
}
