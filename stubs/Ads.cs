// Stand-ins for the ad SDKs (Unity Ads, Heyzap, Chartboost, AppLovin and the Google Mobile Ads demo
// script): there is no ad network here, so nothing is ready, available, cached or preloaded unless
// a test sets the public static flag, and every Show logs one line naming the SDK.
using System;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool Ready;

		public static void Initialize (string gameId, bool testMode = false)
		{
			Console.WriteLine("Ad UnityAds Initialize");
		}

		public static bool IsReady (string placementId = null)
		{
			return Ready;
		}

		public static void Show (string placementId = null)
		{
			Console.WriteLine("Ad UnityAds Show " + placementId);
		}
	}
}

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		public static void Start (string publisherId, int options)
		{
			Console.WriteLine("Ad Heyzap Start");
		}
	}

	public static class HZVideoAd
	{
		public static bool Available;

		public static void Fetch ()
		{
		}

		public static bool IsAvailable ()
		{
			return Available;
		}

		public static void Show ()
		{
			Console.WriteLine("Ad Heyzap Video Show");
		}
	}

	public static class HZInterstitialAd
	{
		public static bool Available;

		public static void Fetch ()
		{
		}

		public static bool IsAvailable ()
		{
			return Available;
		}

		public static void Show ()
		{
			Console.WriteLine("Ad Heyzap Interstitial Show");
		}
	}
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();
	}

	public static class Chartboost
	{
		public static bool Cached;

		public static void cacheInterstitial (CBLocation location)
		{
		}

		public static bool hasInterstitial (CBLocation location)
		{
			return Cached;
		}

		public static void showInterstitial (CBLocation location)
		{
			Console.WriteLine("Ad Chartboost Interstitial Show");
		}
	}
}

public static class AppLovin
{
	public static bool Preloaded;

	public static void InitializeSdk ()
	{
		Console.WriteLine("Ad AppLovin InitializeSdk");
	}

	public static void PreloadInterstitial ()
	{
	}

	public static bool HasPreloadedInterstitial ()
	{
		return Preloaded;
	}

	public static void ShowInterstitial ()
	{
		Console.WriteLine("Ad AppLovin Interstitial Show");
	}
}

public class GoogleMobileAdsDemoScript
{
	public static GoogleMobileAdsDemoScript instance = new GoogleMobileAdsDemoScript();

	public void RequestBanner ()
	{
	}

	public void RequestInterstitial ()
	{
	}

	public void ShowInterstitial ()
	{
		Console.WriteLine("Ad Google Interstitial Show");
	}
}
