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
}
