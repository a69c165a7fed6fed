using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void splashLoadsMainMenuAfterTwoSeconds()
	{
		load("Splash");
		play("wait 1.9");
		Assert.NotNull(find("Splash"));
		play("wait 0.2");
		Assert.Null(find("Splash"));
		Assert.NotNull(find("MainMenu"));
	}
}
