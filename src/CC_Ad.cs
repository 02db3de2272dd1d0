using UnityEngine;

/// <summary>
/// The game's access to the rewarded videos of the ad network.
/// </summary>
public class CC_Ad : MonoBehaviour {
	public static CC_Ad Current;

	void Awake () {
		Current = this;
	}
	// True while a video is ready to show.
	public bool AdsIsLoaded {
		get { return AdNetwork.VideoLoaded; }
	}
	public void LoadVideo()
	{
		AdNetwork.LoadVideo ();
	}
	// The second video source is asked again; both come through the one ad network here.
	public void LoadAgainFanVideo()
	{
		AdNetwork.LoadVideo ();
	}
	/// <summary>
	/// A rewarded button of the coin shop: once its video is watched, the reward the button shows
	/// and its cooldown. 0: coins (Click), 1: free coins (Click2), 2: free gems (Click3), 3: gems (Click4).
	/// </summary>
	public void XemVideoNhanThuong(int nut)
	{
		AdNetwork.ShowRewardedVideo ((xong) => {
			if (!xong)
				return;
			watchtoEarnCoins w = watchtoEarnCoins.Current;
			string loai = nut < 2 ? "gold" : "gem";
			int soluong = nut == 0 ? w.NumberReward_ReceivedCoins_ShopCoins : nut == 1 ? w.NumberReward_ReceivedCoins_FreeShop
				: nut == 2 ? w.NumberReward_ReceivedGems_FreeShop : w.NumberReward_ReceivedGems_ShopGems;
			PlayerPrefs.SetInt (loai, PlayerPrefs.GetInt (loai) + soluong);
			if (nut == 0) w.Click (); else if (nut == 1) w.Click2 (); else if (nut == 2) w.Click3 (); else w.Click4 ();
			Done_GameController.Current.UpdateGold ();
			Done_GameController.Current.JalnolioUngNhanTien (new string[] { loai }, new int[] { soluong });
		});
	}
	// The revive offer's video: once watched, the run goes on with two more lives.
	public void XemVideoHoiSinh()
	{
		AdNetwork.ShowRewardedVideo ((xong) => {
			if (!xong)
				return;
			Done_GameController gc = Done_GameController.Current;
			gc.PopUpSauKhiChet.SetActive (false);
			gc.congmang (2);
			gc.hoisinh ();
			gc.WatchAdsToAddturn ();
		});
	}
	// The lucky wheel's video: once watched, a spin and the video's cooldown.
	public void XemVideoVongQuay()
	{
		AdNetwork.ShowRewardedVideo ((xong) => {
			if (xong)
				watchtoEarnCoins.Current.VideoLucKyWheel ();
		});
	}
	// The result panel's video that doubles the coins.
	public void XemVideoX2()
	{
		AdNetwork.ShowRewardedVideo ((xong) => {
			if (xong)
				Done_GameController.Current.X2CoinByVideoAllOption ();
		});
	}
}
