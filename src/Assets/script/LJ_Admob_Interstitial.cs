/*
 * Holds one InterstitialAd created in Awake; the end-of-level method just calls the plain show
 * method.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class LJ_Admob_Interstitial : MonoBehaviour {

	public InterstitialAd LJ_InterstitialAd;

	void Awake () {
		LJ_InterstitialAd = new InterstitialAd ();
	}

	// 顯示全螢幕廣告
	public void LJ_Show_Interstitial_AD_FUN () {
		LJ_InterstitialAd.Show ();
	}

	// 關卡結束時顯示全螢幕廣告
	public void LJ_Show_Interstitial_AD_When_Game_Finish_FUN () {
		LJ_Show_Interstitial_AD_FUN ();
	}
}
