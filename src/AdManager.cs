/*
 * Wraps the Heyzap interstitial and rewarded-video ads and Chartboost's more-apps page, acting on
 * iPhone and Android. Init starts the SDK, attaches the two display listeners and pre-fetches both
 * ad kinds, and each show call then fetches the next ad. While Controller.canPlayStartingAd is
 * set, the interstitial listener shows the first interstitial as soon as it is fetched. The
 * rewarded listener raises RewardedVideoSeenComplete when a video is watched to the end.
 * Interstitials are neither fetched nor shown while Controller.isProVersion is set.
 */
using System;
using UnityEngine;

public static class AdManager
{
	public delegate void AdManagerDelegate();
	/// <summary>
	/// Holds at most one handler, because RegisterRewardVideoCompletion assigns to it rather than
	/// adding.
	/// </summary>
	public static event AdManager.AdManagerDelegate RewardedVideoSeenComplete;

	private static string heyzapPublisherId = "YOUR_HEYZAP_PUBLISHER_ID";
	private static HZInterstitialAd.AdDisplayListener interstialListener = new HZInterstitialAd.AdDisplayListener(delegate(string adState, string adTag)
	{
		if (adState.Equals("show"))
		{
		}
		if (adState.Equals("hide"))
		{
		}
		if (adState.Equals("click"))
		{
		}
		if (adState.Equals("failed"))
		{
			Debug.Log("ad failed state= " + adState);
		}
		if (adState.Equals("available"))
		{
			Debug.Log("ad fetched= " + adState);
			// Clearing the flag right after showing means only one "available" event auto-shows an
			// ad; later fetches stay cached until ShowInterstial is called.
			if (Controller.canPlayStartingAd)
			{
				AdManager.ShowInterstial();
				Controller.canPlayStartingAd = false;
			}
		}
		if (adState.Equals("fetched_failed"))
		{
			Debug.Log("ad fetch failed state= " + adState);
		}
		if (adState.Equals("audio_starting"))
		{
		}
		if (adState.Equals("audio_finished"))
		{
		}
	});
	private static HZIncentivizedAd.AdDisplayListener listener = new HZIncentivizedAd.AdDisplayListener(delegate(string adState, string adTag)
	{
		if (adState.Equals("show"))
		{
		}
		if (adState.Equals("hide"))
		{
		}
		if (adState.Equals("click"))
		{
		}
		if (adState.Equals("failed"))
		{
			Debug.Log("heyzap failed to load");
		}
		if (adState.Equals("available"))
		{
		}
		if (adState.Equals("fetched_failed"))
		{
			Debug.Log("heyzap fetching failed");
		}
		// The null check keeps a completed video with no registered handler from throwing.
		if (adState.Equals("incentivized_result_complete") && AdManager.RewardedVideoSeenComplete != null)
		{
			AdManager.RewardedVideoSeenComplete();
		}
		if (adState.Equals("incentivized_result_incomplete"))
		{
		}
	});

	public static void Init()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
		{
			HeyzapAds.start(AdManager.heyzapPublisherId, HeyzapAds.FLAG_NO_OPTIONS);
			HZIncentivizedAd.setDisplayListener(AdManager.listener);
			HZInterstitialAd.setDisplayListener(AdManager.interstialListener);
			AdManager.CacheInterstial();
			AdManager.CacheRewardedVideo();
			ChartboostSDK.Chartboost.cacheMoreApps(ChartboostSDK.CBLocation.Default);
		}
	}

	public static void RegisterRewardVideoCompletion(AdManager.AdManagerDelegate del)
	{
		AdManager.UnRegisterRewardVideoCompletion();
		// Assignment replaces any earlier handler, so only the most recent caller gets the reward
		// callback.
		AdManager.RewardedVideoSeenComplete = del;
	}

	public static void UnRegisterRewardVideoCompletion()
	{
		if (AdManager.RewardedVideoSeenComplete != null)
		{
			AdManager.RewardedVideoSeenComplete = null;
		}
	}

	public static bool IsRewardedVideoAvailable()
	{
		// On other platforms this returns true, so callers carry on as if a video were ready.
		if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
		{
			bool flag = HZIncentivizedAd.isAvailable("default");
			if (!flag)
			{
				// A missing video starts a fetch, so a later check can succeed.
				AdManager.CacheRewardedVideo();
			}
			return flag;
		}
		return true;
	}

	public static void ShowMoreApps()
	{
		if (Application.platform == RuntimePlatform.Android)
		{
			ChartboostSDK.Chartboost.showMoreApps(ChartboostSDK.CBLocation.Default);
		}
	}

	public static bool ShowRewardedVideo()
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
		{
			if (!AdManager.IsRewardedVideoAvailable())
			{
				return false;
			}
			HZIncentivizedAd.show("default");
			// Fetches the next video right after showing one; CacheRewardedVideo does nothing
			// while a video is still available.
			AdManager.CacheRewardedVideo();
			return true;
		}
		// Returns true without showing anything, so no completion event fires on these platforms.
		return true;
	}

	public static void CacheRewardedVideo()
	{
		if ((Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer) && !HZIncentivizedAd.isAvailable("default"))
		{
			HZIncentivizedAd.fetch("default");
		}
	}

	private static void CacheInterstial()
	{
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			if (!Controller.isProVersion)
			{
				HZInterstitialAd.fetch("default");
			}
		}
	}

	public static void ShowInterstial()
	{
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			if (!Controller.isProVersion)
			{
				Debug.Log("Ad Show Interstial");
				HZInterstitialAd.show("default");
				// Refills the interstitial cache for the next call.
				AdManager.CacheInterstial();
			}
		}
	}
}
