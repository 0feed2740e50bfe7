// Stand-in for the Android ad plug-in (Prime31.AdMobAndroid): no ads are shown; each call prints
// what an ad would do.
namespace Prime31
{
	public static class AdMobAndroid
	{
		public static void createBanner(string placement) => System.Console.WriteLine("Ad: banner at " + placement);
		public static void destroyBanner() => System.Console.WriteLine("Ad: banner removed");
		public static void displayInterstitial() => System.Console.WriteLine("Ad: interstitial shown");
	}
}
