// Stand-ins for the Heyzap and Chartboost ad SDKs: no ad service is reached. A fetch makes an ad of
// that kind available, a show reports its states to the listener and prints which ad showed.
using System;
using System.Collections.Generic;

public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;

	public static void start(string publisherId, int options)
	{
	}
}

public static class HZIncentivizedAd
{
	public delegate void AdDisplayListener(string adState, string adTag);

	private static HZAdKind kind = new HZAdKind("rewarded video", true);

	public static void setDisplayListener(HZIncentivizedAd.AdDisplayListener listener)
	{
		HZIncentivizedAd.kind.listener = listener.Invoke;
	}

	public static void fetch(string tag)
	{
		HZIncentivizedAd.kind.Fetch(tag);
	}

	public static bool isAvailable(string tag)
	{
		return HZIncentivizedAd.kind.IsAvailable(tag);
	}

	public static void show(string tag)
	{
		HZIncentivizedAd.kind.Show(tag);
	}
}

public static class HZInterstitialAd
{
	public delegate void AdDisplayListener(string adState, string adTag);

	private static HZAdKind kind = new HZAdKind("interstitial", false);

	public static void setDisplayListener(HZInterstitialAd.AdDisplayListener listener)
	{
		HZInterstitialAd.kind.listener = listener.Invoke;
	}

	public static void fetch(string tag)
	{
		HZInterstitialAd.kind.Fetch(tag);
	}

	public static void show(string tag)
	{
		HZInterstitialAd.kind.Show(tag);
	}
}

/// <summary>
/// One kind of ad: which tags have an ad ready, and the listener told of each state. An ad stays
/// available after it shows.
/// </summary>
internal class HZAdKind
{
	public Action<string, string> listener;

	private string name;

	private bool isIncentivized;

	private HashSet<string> available = new HashSet<string>();

	public HZAdKind(string name, bool isIncentivized)
	{
		this.name = name;
		this.isIncentivized = isIncentivized;
	}

	public void Fetch(string tag)
	{
		if (this.available.Add(tag))
		{
			this.Report("available", tag);
		}
	}

	public bool IsAvailable(string tag)
	{
		return this.available.Contains(tag);
	}

	public void Show(string tag)
	{
		if (!this.IsAvailable(tag))
		{
			this.Report("failed", tag);
			return;
		}
		Console.WriteLine("[Heyzap " + this.name + " ad shown]");
		this.Report("show", tag);
		if (this.isIncentivized)
		{
			this.Report("incentivized_result_complete", tag);
		}
		this.Report("hide", tag);
	}

	private void Report(string adState, string tag)
	{
		if (this.listener != null)
		{
			this.listener(adState, tag);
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
		public static void cacheMoreApps(CBLocation location)
		{
		}

		public static void showMoreApps(CBLocation location)
		{
			Console.WriteLine("[Chartboost more games page shown]");
		}
	}
}
