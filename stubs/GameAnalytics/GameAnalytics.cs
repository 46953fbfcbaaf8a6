// Stand-in for the GameAnalytics SDK (GameAnalyticsSDK): the scripts import the namespace and call nothing.
namespace GameAnalyticsSDK
{
	public static class GameAnalytics { }
}
