using UnityEngine;
using Xunit;

public class SmokeTests : Play
{
	[Fact]
	public void Level1()
	{
		PlayLevel(1);
		for (int i = 0; i < 7; i++) Host.Hit("OilTanker");
		Host.Run(3);
		Assert.True(GameObject.Find("LevelCompletePage"));
		Assert.Empty(Engine.Errors);
	}
}
