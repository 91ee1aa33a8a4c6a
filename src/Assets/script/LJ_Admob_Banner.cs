/*
 * Wraps one BannerView created in Awake, so showing or hiding works only once Awake has run.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class LJ_Admob_Banner : MonoBehaviour {

	public BannerView LJ_BannerView;

	void Awake () {
		LJ_BannerView = new BannerView ();
	}

	// 開啟(true)或關閉(false)橫幅廣告
	public void LJ_Open_Close_AD_FUN (bool lj_open) {
		if (lj_open) {
			LJ_BannerView.Show ();
		} else {
			LJ_BannerView.Hide ();
		}
	}
}
