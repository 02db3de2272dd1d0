/*
 * Three scene tests drive the game through Play's typed commands: a menu spark must move along its
 * path, level 11's enemy fire must bring up the revive popup, and a replay press with every offer
 * flag saved must leave the game-over panel and all offer panels hidden.
 */
using UnityEngine;
using Xunit;

// The menu sparks (J25), the chickens' n-way fire (J11) and the replay offer (J42).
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
		// Passes only if the spark moved more than half a unit between the two samples; the
		// failure message prints both positions.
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
		using (Play.OnSavedData(("StartOffer", 1), ("GreatOffer", 1), ("SuperOffer", 1), ("Count_replay", 6)))
		{
			Play.Do("press Done_GameController.luachontenman 1", "press Done_GameController.Khoidong", "wait 1",
				"press Done_GameController.TuChoiHoiSinh", "wait 2");
			string shown = Play.Do("click DefeatReplayButton", "wait 1", "show");
			Assert.DoesNotContain("GameOverPanel", shown);
			Assert.DoesNotContain(Done_GameController.Current.checkOffer.panelOffer, p => p.activeSelf);
			// Count_replay was saved as 6, so the single replay press must raise it to 7.
			Assert.Equal(7, Play.Pref("Count_replay"));
		}
	}
}
