/*
 * Drives the LevelSelection scene through text commands and checks which objects exist, which
 * images are enabled and what PlayerPrefs hold after each step. Prefs set before a load decide
 * what the scene shows.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelSelectionTests : GameTest
{
	[Fact]
	public void opensUnlockedSwitchesPanelsSelectsALevelAndGoesBack()
	{
		// With three levels open, Lock1 to Lock3 are gone and Lock4 stays; the second click moves
		// the highlight and level image from 2 to 3 and saves 3 as levelno.
		PlayerPrefs.SetInt("totallevelsno", 3);
		load("LevelSelection");
		Assert.Null(find("Lock3"));
		Assert.NotNull(find("Lock4"));
		play("LevelSelection levelNoClick 2", "LevelSelection levelNoClick 3");
		Assert.True(find("Highlight3").GetComponent<Image>().enabled);
		Assert.False(find("Highlight2").GetComponent<Image>().enabled);
		Assert.NotNull(find("LevelImage3"));
		Assert.Null(find("LevelImage2"));
		Assert.Equal(3, PlayerPrefs.GetInt("levelno"));
		// The right arrow swaps panel 1 for panel 2 and leaves only the left arrow shown, so panel
		// 2 is the last one.
		play("LevelSelection rightArrowClicked");
		Assert.Null(find("LevelPanel1"));
		Assert.NotNull(find("LevelPanel2"));
		Assert.True(find("LeftArrow").GetComponent<Image>().enabled);
		Assert.False(find("RightArrow").GetComponent<Image>().enabled);
		play("LevelSelection leftArrowClicked");
		Assert.NotNull(find("LevelPanel1"));
		Assert.Null(find("LevelPanel2"));
		play("LevelSelection Back");
		Assert.NotNull(find("MainMenu"));
	}

	[Fact]
	public void unlockedCountIsHeldToTenAndNoneBecomesLevelOne()
	{
		// Twelve is saved back as 10 on load, and with all ten open there is no video button and
		// no Lock10; zero is saved back as 1, leaving Lock2 and offering the video.
		PlayerPrefs.SetInt("totallevelsno", 12);
		load("LevelSelection");
		Assert.Equal(10, PlayerPrefs.GetInt("totallevelsno"));
		Assert.Null(find("VideoButton"));
		play("LevelSelection rightArrowClicked");
		Assert.Null(find("Lock10"));
		PlayerPrefs.SetInt("totallevelsno", 0);
		load("LevelSelection");
		Assert.Equal(1, PlayerPrefs.GetInt("totallevelsno"));
		Assert.Null(find("Lock1"));
		Assert.NotNull(find("Lock2"));
		Assert.NotNull(find("VideoButton"));
	}

	[Fact]
	public void videoNotAvailableShowsItsNoteForOneAndAHalfSecondsAndAFinishedOneUnlocksALevel()
	{
		load("LevelSelection");
		// With no ad shown, the note is still there at 1.4 s and gone at 1.6 s; a completed result
		// sent to the listener then unlocks level two at once, without a reload.
		play("LevelSelection watchVideo");
		Assert.DoesNotContain("HZIncentivizedAd.Show", printed());
		Assert.NotNull(find("VideoNotAvailable"));
		play("wait 1.4");
		Assert.NotNull(find("VideoNotAvailable"));
		play("wait 0.2");
		Assert.Null(find("VideoNotAvailable"));
		Heyzap.HZIncentivizedAd.listener("incentivized_result_complete", "");
		Assert.Equal(2, PlayerPrefs.GetInt("totallevelsno"));
		Assert.Null(find("Lock2"));
	}

	[Fact]
	public void selectLevelShowsLoadingAndLoadsGamePlayAtLevelOne()
	{
		load("LevelSelection");
		// Loading and levelno 1 are set before any time passes; a 0.1 s wait is enough for
		// gameplay to replace LevelSelection.
		Program.Run("LevelSelection select_Level");
		Assert.NotNull(find("Loading"));
		Assert.Equal(1, PlayerPrefs.GetInt("levelno"));
		play("wait 0.1");
		Assert.Null(find("LevelSelection"));
		Assert.NotNull(find("GamePlayManager"));
	}
}
