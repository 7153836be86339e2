// Stand-in for the ad service's interstitial SDK (ChartboostAd): it prints and keeps what it is asked.
using UnityEngine;

public class ChartboostAd
{
	static ChartboostAd instance = new ChartboostAd();
	public static ChartboostAd Instance() { return instance; }
	public void LoadInterstitialAd(bool cache) { Engine.Ask("ChartboostAd LoadInterstitialAd " + cache); }
	public void ShowInterstitialAd(string location) { Engine.Ask("ChartboostAd ShowInterstitialAd " + location); }
}
