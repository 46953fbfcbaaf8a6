// Stand-in for the Chartboost and Heyzap ad networks (ChartboostSDK, Heyzap), which are not reached
// from here: no ad is ever loaded, and every cache, fetch, show and banner call only logs what it asked.
using UnityEngine;

namespace ChartboostSDK
{
	public enum CBLocation { Default }

	public static class CBExternal
	{
		public static void cacheInterstitial (CBLocation location) { Debug.Log ("Ads stand-in: cache interstitial " + location); }
	}

	public static class Chartboost
	{
		public static bool hasInterstitial (CBLocation location) { return false; }
		public static void showInterstitial (CBLocation location) { Debug.Log ("Ads stand-in: show interstitial " + location); }
	}
}

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;
		public static void Start (string publisherId, int flags) { Debug.Log ("Ads stand-in: start " + publisherId); }
	}

	public static class HZIncentivizedAd
	{
		public static void Fetch () { Debug.Log ("Ads stand-in: fetch incentivized"); }
		public static bool IsAvailable () { return false; }
		public static void Show () { Debug.Log ("Ads stand-in: show incentivized"); }
	}

	public static class HZInterstitialAd
	{
		public static void Show () { Debug.Log ("Ads stand-in: show interstitial"); }
	}

	public class HZBannerShowOptions
	{
		public const string POSITION_TOP = "top";
		public string Position;
	}

	public static class HZBannerAd
	{
		public static void Hide () { Debug.Log ("Ads stand-in: hide banner"); }
		public static void ShowWithOptions (HZBannerShowOptions options) { Debug.Log ("Ads stand-in: show banner " + options.Position); }
	}
}
