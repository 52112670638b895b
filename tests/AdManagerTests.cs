/*
 * Checks AdManager on Android against the ad stubs: a rewarded video pays only the last registered
 * callback, once, and a pro build prints nothing for an interstitial.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class AdManagerTests
{
	public AdManagerTests()
	{
		Application.platform = RuntimePlatform.Android;
		AdManager.Init();
	}

	[Fact]
	public void OnlyTheLastSubscriberIsRewardedOnceForACompleteVideo()
	{
		int first = 0;
		int last = 0;
		AdManager.RegisterRewardVideoCompletion(delegate
		{
			first++;
		});
		AdManager.RegisterRewardVideoCompletion(delegate
		{
			last++;
		});
		Assert.True(AdManager.ShowRewardedVideo());
		Assert.Equal(0, first);
		Assert.Equal(1, last);
	}

	[Fact]
	public void ProBuildsShowNoInterstitial()
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		// The flag is static, so it is reset in finally to keep later tests on a non-pro build.
		Controller.isProVersion = true;
		Console.SetOut(output);
		try
		{
			AdManager.ShowInterstial();
		}
		finally
		{
			Console.SetOut(console);
			Controller.isProVersion = false;
		}
		Assert.Equal(string.Empty, output.ToString());
	}
}
