// Stand-ins for the AdMob and Google Analytics plug-ins: ad and analytics services are not
// rebuilt, each call prints what it was given.
using System;

public static class AdBannerObserver
{
	public static void Initialize(string publisherId, string testDevice, float refreshRate) =>
		Console.WriteLine($"AdBannerObserver.Initialize {publisherId} {testDevice} {refreshRate}");
}

public static class AdMobAndroid
{
	public static void init(string appId) => Console.WriteLine("AdMobAndroid.init " + appId);
	public static void requestInterstital(string unitId) => Console.WriteLine("AdMobAndroid.requestInterstital " + unitId);
	public static void displayInterstital() => Console.WriteLine("AdMobAndroid.displayInterstital");
}

public sealed class GoogleAnalytics
{
	public static readonly GoogleAnalytics instance = new GoogleAnalytics();

	public void LogScreen(string title) => Console.WriteLine("LogScreen " + title);
}
