// Plain ad stand-in (GoogleMobileAds): a banner and an interstitial that only record being shown or hidden.
namespace GoogleMobileAds.Api
{
	public class BannerView
	{
		public bool Shown { get; private set; }
		public void Show() { Shown = true; }
		public void Hide() { Shown = false; }
	}

	public class InterstitialAd
	{
		public int ShownCount { get; private set; }
		public void Show() { ShownCount++; }
	}
}
