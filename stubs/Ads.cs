// Stand-ins for the ad services (Google Mobile Ads, AppLovin, the ad placement script): they show nothing and
// only say on the console what they would show.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api {
	/// <summary>
	/// Takes no ad unit, size or position, unlike the Google Mobile Ads BannerView, whose
	/// constructor needs them.
	/// </summary>
	public class BannerView {
		public void Show () { Console.WriteLine ("ad: banner shown"); }
	}
}

public class GoogleMobileAdsDemoScript : MonoBehaviour {
	public GoogleMobileAds.Api.BannerView bannerView;
	public void RequestBanner () { bannerView = new GoogleMobileAds.Api.BannerView (); }
	public void dest () {
		if (bannerView != null) Console.WriteLine ("ad: banner removed");
		bannerView = null;
	}
}

public static class AppLovin {
	public static void ShowInterstitial () { Console.WriteLine ("ad: AppLovin interstitial"); }
}

public class PlacementExample : MonoBehaviour {
	public void oshow_direct () { Console.WriteLine ("ad: placement video"); }
}
