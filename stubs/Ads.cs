// Stand-ins for the Chartboost and AdMob ad services: each call prints what it would show.
namespace ChartboostSDK
{
	public static class Chartboost
	{
		public static void showInterstitial() { System.Console.WriteLine("Chartboost: interstitial"); }
		public static void showMoreApps() { System.Console.WriteLine("Chartboost: more apps"); }
	}
}

public static class AdMob
{
	public static void showInterstitial() { System.Console.WriteLine("AdMob: interstitial"); }
}
