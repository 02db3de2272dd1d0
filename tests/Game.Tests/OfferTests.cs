using System.Linq;
using UnityEngine;
using Xunit;

// Issue 16: the menu sparks (J25), the chickens' n-way fire (J11), the replay offer and the lucky wheel's video.
[Collection("scene")]
public class OfferTests
{
	[Fact]
	public void MenuSparksRunRoundTheirPath()
	{
		Play.Fresh();
		Transform spark = Play.Find<MovePaticalOnPath>().parent.transform.GetChild(0);
		Play.Do("wait 0.5");
		Vector3 a = spark.position;
		Play.Do("wait 0.5");
		Assert.True((spark.position - a).magnitude > 0.5f, a + " " + spark.position);
	}

	[Fact]
	public void LevelElevenChickensKeepFiringTheirNWayVolleys()
	{
		Play.Fresh();
		string shown = Play.Do("press Done_GameController.luachontenman 11", "press Done_GameController.Khoidong", "wait 1",
			"press Done_GameController.Turn_Off_Fire", "wait 15", "show");
		Assert.Contains("RevivePopup", shown);
	}

	[Fact]
	public void ReplayPressReplaysWhenTheOfferDrawnIsBought()
	{
		Play.OnSavedData(() =>
		{
			foreach (string k in new[] { "StartOffer", "GreatOffer", "SuperOffer" })
				PlayerPrefs.SetInt(k, 1);
			PlayerPrefs.SetInt("Count_replay", 6);
		}, () =>
		{
			Play.Do("press Done_GameController.luachontenman 1", "press Done_GameController.Khoidong", "wait 1",
				"press Done_GameController.TuChoiHoiSinh", "wait 2");
			string shown = Play.Do("click DefeatReplayButton", "wait 1", "show");
			Assert.DoesNotContain("GameOverPanel", shown);
			Assert.DoesNotContain(Done_GameController.Current.checkOffer.panelOffer, p => p.activeSelf);
			Assert.Equal(7, Play.Pref("Count_replay"));
		});
	}

	[Fact]
	public void WheelVideoButtonShowsAVideoBeforeTheSpin()
	{
		Play.Fresh();
		Play.Do("click LuckyWheelButton", "wait 0.1");
		int videos = AdNetwork.VideosShown;
		Play.Do("click LuckyWheelVideoBtn");
		Assert.Equal(videos + 1, AdNetwork.VideosShown);
		Assert.True(Play.Find<I2.MiniGames.MiniGame_Controller>().RoundAllowed);
	}
}
