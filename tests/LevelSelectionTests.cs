using UnityEngine;
using Xunit;

public class LevelSelectionTests : GameTest
{
	[Fact]
	public void selectLevelShowsLoadingAndLoadsGamePlayAtLevelOne()
	{
		load("LevelSelection");
		Program.Run("LevelSelection select_Level");
		Assert.NotNull(find("Loading"));
		Assert.Equal(1, PlayerPrefs.GetInt("levelno"));
		play("wait 0.1");
		Assert.Null(find("LevelSelection"));
		Assert.NotNull(find("GamePlayManager"));
	}
}
