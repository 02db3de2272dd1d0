using UnityEngine;
using Xunit;

// J1 boot to the main menu, J4 start a campaign level.
[Collection("scene")]
public class StartTests
{
	[Fact]
	public void BootShowsMainMenuAndWritesDefaultsOnce()
	{
		using (Play.OnSavedData())
		{
			string shown = Play.Do("wait 1", "show");
			Assert.Contains("MainMenu", shown);
			Assert.Equal(10, Play.Pref("limitlv0"));
			Assert.Equal(10, Play.Pref("power6"));
			Assert.Equal(1, Play.Pref("damua0"));
			Assert.Equal(1, Play.Pref("CountNormalBox"));
			int gold = Play.Pref("gold");
			Assert.True(gold > 0);
			// A second launch on the same saved data gives no gifts again.
			PlayerPrefs.SetInt("gold", gold - 1);
			Scene.Build();
			Assert.Equal(gold - 1, Play.Pref("gold"));
		}
	}

	[Fact]
	public void LevelOneStartsWithItsWaveTitleScoreAndLives()
	{
		Play.Fresh();
		string shown = Play.Do("press Done_GameController.luachontenman 1", "press Done_GameController.Khoidong", "wait 20", "show");
		Assert.Contains("InGame", shown);
		Assert.Contains("LEVEL 1 - WAVE", shown);
		Assert.Matches("_scoreText: [1-9]", shown);
		Assert.Matches("_mang: 1\r?\n", shown);
	}
}
