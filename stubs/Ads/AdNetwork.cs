// Stand-in for the ad network: interstitials and rewarded videos report shown (and finished) at once, and are counted.
public static class AdNetwork
{
	public static int InterstitialsShown, VideosShown;

	// The network always has a video ready: true at start and after LoadVideo().
	public static bool VideoLoaded { get; private set; } = true;

	public static void LoadVideo()
	{
		VideoLoaded = true;
	}

	public static void ShowInterstitial()
	{
		InterstitialsShown++;
	}

	// The video is shown and watched to the end.
	public static void ShowRewardedVideo(System.Action<bool> onFinished)
	{
		VideosShown++;
		if (onFinished != null)
			onFinished(true);
	}
}
