/*
 * Shows an interstitial 0.2 s after start, then one second later requests a new interstitial load.
 */
using UnityEngine;
using System.Collections;

public class ChartBoost_Show : MonoBehaviour {
	public IEnumerator Start () {
		yield return new WaitForSeconds(0.2f);
		ChartboostAd.Instance().ShowInterstitialAd(null);	
		yield return new WaitForSeconds(1);	
		ChartboostAd.Instance().LoadInterstitialAd(true);		
	}
}
