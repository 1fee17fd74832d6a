// Stand-in for the Prime31 AdMob plug-in: no network; it keeps the banner's state and writes a line when it changes or an interstitial shows.
using System;

public enum AdMobAndroidAd { phone320x50 }
public enum AdMobAdPlacement { TopCenter }

public static class AdMobAndroid
{
	static bool bannerShown;

	public static void init(string publisherId) { }

	public static void createBanner(string unitId, AdMobAndroidAd type, AdMobAdPlacement placement) { Show(true); }

	public static void requestInterstital(string unitId) { }

	public static void hideBanner(bool shouldHide) { Show(!shouldHide); }

	public static void displayInterstital() { Console.WriteLine("ad: interstitial"); }

	static void Show(bool shown)
	{
		if (shown == bannerShown) return;
		bannerShown = shown;
		Console.WriteLine(shown ? "ad: banner shown" : "ad: banner hidden");
	}
}
