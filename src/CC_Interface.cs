using UnityEngine;
using Facebook.Unity;

/// <summary>
/// The game's bridge to the services: interstitial ads, the store, analytics events, the local
/// push reminders and the rank (score posting).
/// </summary>
public class CC_Interface : MonoBehaviour {
	public static CC_Interface Current;
	// Which rank the last chosen play posts to: "Campaign", "Endless" or "Boss".
	public string showRankMode = "Campaign";
	// The panel asked for with the score ("rank").
	public string panel;
	// The double-coin buy buttons, at the usual price and at the sale price; watchtoEarnCoins
	// shows one of them each frame.
	public GameObject X2Btn, SaleX2;

	// Store products by the id the buttons pass. Ids 8 to 13 are unused; 14 + i is fighter i.
	static readonly string[] sanPham = {
		"x2coin",            // 0: double coins for ever
		"x2coin_sale",       // 1: double coins for ever, at the sale price
		"removeads_forever", // 2: no interstitials for ever
		"removeads_7day",    // 3: no interstitials for 7 days
		"pack_30day",        // 4: the 30-day pack (daily gems and presents)
		"start_offer",       // 5
		"great_offer",       // 6
		"super_offer",       // 7
	};
	public const int idMayBayDau = 14;

	void Awake () {
		Current = this;
	}

	/// <summary>
	/// Product id for a button id: the table above, or "fighter" + i for 14 + i. Null for an id
	/// that stands for nothing.
	/// </summary>
	static string MaSanPham(int id)
	{
		if (id >= 0 && id < sanPham.Length)
			return sanPham[id];
		if (id >= idMayBayDau && id - idMayBayDau < Done_GameController.Current.UIcontrol.strength_player.Length)
			return "fighter" + (id - idMayBayDau);
		return null;
	}

	/// <summary>
	/// Asks the store for the product. Only a paid answer grants it; an unpaid one changes nothing.
	/// </summary>
	public void PurchaseItem(int id)
	{
		string ma = MaSanPham(id);
		if (ma == null) {
			Debug.Log ("PurchaseItem: no product " + id);
			return;
		}
		Store.Purchase (ma, (daTra) => {
			if (daTra) {
				GiaoHang (id);
				Ghi ("Purchase_" + ma);
			} else {
				Debug.Log ("Purchase not paid: " + ma);
			}
		});
	}

	void GiaoHang(int id)
	{
		PlayerPrefs.SetInt ("PaidUser", 1);
		Done_GameController game = Done_GameController.Current;
		switch (id) {
		case 0:
		case 1:
			PlayerPrefs.SetInt ("x2coin", 1);
			X2Btn.SetActive (false);
			SaleX2.SetActive (false);
			break;
		case 2:
			PlayerPrefs.SetInt ("removeAdsForever", 1);
			break;
		case 3:
			watchtoEarnCoins.Current.BuyRemoveAdd7day ();
			break;
		case 4:
			watchtoEarnCoins.Current.MuaThanhCong ();
			break;
		case 5:
		case 6:
		case 7:
			// Bought offers stay closed: their button and panel are hidden, as CheckOffer does.
			int k = id - 5;
			PlayerPrefs.SetInt (k == 0 ? "StartOffer" : k == 1 ? "GreatOffer" : "SuperOffer", 1);
			game.checkOffer.offer[k].SetActive (false);
			game.checkOffer.panelOffer[k].SetActive (false);
			break;
		default:
			// Fighter: owned, refreshed as after a buy with gold.
			PlayerPrefs.SetInt ("damua" + (id - idMayBayDau), 1);
			game.UIcontrol.sound_gold.Play ();
			game.UpdateGold ();
			game.UIcontrol.OpenPlayer ();
			break;
		}
	}

	/// <summary>
	/// Posts the player's score for the mode in showRankMode, with the level and stars, through
	/// FB_Controller's GameSparks events. Campaign and boss post the total score (a boss result
	/// changes the stars); endless posts its best wave. Only a signed-in player has a rank.
	/// </summary>
	public void SubmitScore()
	{
		if (!FB.IsLoggedIn)
			return;
		int diem = showRankMode == "Endless" ? PlayerPrefs.GetInt ("highscore" + 200) : PlayerPrefs.GetInt ("totalscore");
		FindObjectOfType<FB_Controller> ().PostScores (diem, PlayerPrefs.GetInt ("level_name") + 1, PlayerPrefs.GetInt ("totalstar"));
		Ghi ("SubmitScore_" + showRankMode);
	}

	/// <summary>
	/// No interstitial once ads are removed, for ever or for the 7 days.
	/// </summary>
	public void ShowInterstitialAd()
	{
		if (PlayerPrefs.GetInt ("removeAdsForever") == 1 || (watchtoEarnCoins.Current && watchtoEarnCoins.Current.isRemovead))
			return;
		AdNetwork.ShowInterstitial ();
	}

	/// <summary>
	/// Schedules the come-back reminder of the push object (its Title, Message and
	/// timeToLocalPush), repeated daily as many times as the two daily reminders.
	/// </summary>
	public void EnablePush()
	{
		LocalPush push = FindObjectOfType<LocalPush> ();
		// The daily reminders left Days at 1 on the shared setup; this one repeats by Seconds only.
		push.AndroidLocalPushObj.GetComponent<AndNotify.NotificationSetup> ().delay.Days = 0;
		push.ScheduleLocalNoti_Repeat (3, push.Title, push.Message, push.timeToLocalPush, 20);
		Ghi ("EnablePush");
	}

	public void LogLevel(int level)
	{
		Ghi ("Level_" + level);
	}
	public void LogEventInt(string ten, int giatri)
	{
		Ghi (ten + "=" + giatri);
	}
	public void LogEventString(string ten)
	{
		Ghi (ten);
	}
	public void LogDailyGift(int ngay)
	{
		Ghi ("DailyGift_" + ngay);
	}
	public void LogInFb()
	{
		Ghi ("LoginFacebook");
	}
	public void UpgradeLevelPower()
	{
		Ghi ("UpgradeLevelPower");
	}
	public void UpgradeLimitLevelFighter(int mayBay)
	{
		Ghi ("UpgradeLimitLevelFighter_" + mayBay);
	}
	public void UpgradePowerFighter(int mayBay)
	{
		Ghi ("UpgradePowerFighter_" + mayBay);
	}
	public void Respawn()
	{
		Ghi ("Respawn");
	}
	public void DisablePack()
	{
		Ghi ("DisablePack");
	}

	void Ghi(string suKien)
	{
		Debug.Log ("Event: " + suKien);
	}
}
