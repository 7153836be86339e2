/*
 * Waits one second after start, then asks the Chartboost wrapper to preload an interstitial ad.
 */
using UnityEngine;
using System.Collections;

public class ChartBoost_Load : MonoBehaviour {
	public IEnumerator Start () {
		yield return new WaitForSeconds(1);	
		ChartboostAd.Instance().LoadInterstitialAd(true);		
	}
}
