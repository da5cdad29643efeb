// Stand-in for the Chartboost ads (CBUIManager): each call prints what it would show.
using System;

public static class CBUIManager
{
	public static void OnEnable()
	{
		Console.WriteLine("Chartboost: enabled");
	}

	public static void ShowInterstitial()
	{
		Console.WriteLine("Chartboost: interstitial");
	}

	public static void ShowMoreApps()
	{
		Console.WriteLine("Chartboost: more apps");
	}
}
