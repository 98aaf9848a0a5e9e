// Stand-ins for the ad SDKs' engine plugins: ChartBoostAndroid keeps which interstitial locations
// are cached and records in Engine.log what it is told to start, cache or show; AdMobInterstitial is the
// AdMob receiver that the scripts send callAdMobInt to, and records the interstitial shown.
using System.Collections.Generic;
using UnityEngine;

public static class ChartBoostAndroid
{
	internal static List<string> cached = new List<string>();

	public static void init(string appId, string appSignature)
	{
		Engine.log.Add("ChartBoost init");
	}

	public static void onStart()
	{
		Engine.log.Add("ChartBoost onStart");
	}

	public static void cacheInterstitial(string location)
	{
		Engine.log.Add("ChartBoost cache " + location);
		if (!cached.Contains(location))
			cached.Add(location);
	}

	public static bool hasCachedInterstitial(string location)
	{
		return cached.Contains(location);
	}

	public static void showInterstitial(string location)
	{
		cached.Remove(location);
		Engine.log.Add("ChartBoost interstitial " + location);
	}
}

public class AdMobInterstitial : MonoBehaviour
{
	void callAdMobInt()
	{
		Engine.log.Add("AdMob interstitial");
	}
}
