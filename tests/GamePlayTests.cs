using UnityEngine;
using Xunit;

public class GamePlayTests : GameTest
{
	[Fact]
	public void deathsOpenEachWaveAtItsCountAndCompleteTheLevelAtItsLimit()
	{
		startLevel(4);
		kill("Enemy4_1");
		Assert.Null(find("Enemy4_3"));
		kill("Enemy4_2");
		Assert.NotNull(find("Enemy4_3"));
		kill("Enemy4_3", "Enemy4_4");
		Assert.NotNull(find("Enemy4_5"));
		kill("Enemy4_5", "Enemy4_6");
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
}
