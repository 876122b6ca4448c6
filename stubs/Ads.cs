// Plain stand-in for the ad and analytics services (Chartboost, Heyzap and AdMob ads, Google
// Analytics), which are not rebuilt: each call prints one line of what was asked.
using System;

public static class AdsController
{
	public static void showChartboost ()
	{
		Console.WriteLine("Ad asked: Chartboost interstitial");
	}

	public static void ShowHeyzap ()
	{
		Console.WriteLine("Ad asked: Heyzap interstitial");
	}

	public static void ShowAdmobInterstitial ()
	{
		Console.WriteLine("Ad asked: AdMob interstitial");
	}
}

public class AdsHandler
{
	public static AdsHandler Instance { get; } = new AdsHandler();

	public void LogScreenGoogleAnalytic (string screen)
	{
		Console.WriteLine("Analytics screen: " + screen);
	}

	public void InitializeAdmobInterstitial ()
	{
		Console.WriteLine("Ad asked: load the next AdMob interstitial");
	}
}
