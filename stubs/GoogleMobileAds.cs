// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api), an ad service: no ad server is
// reached. LoadAd loads a blank rewarded video at once; Show plays it, a line on the console, and
// uses it up.
using System;

namespace GoogleMobileAds.Api
{
	public class RewardBasedVideoAd
	{
		string loaded;

		RewardBasedVideoAd()
		{
		}

		public static RewardBasedVideoAd Instance { get; } = new RewardBasedVideoAd();

		public void LoadAd(AdRequest request, string adUnitId)
		{
			loaded = adUnitId;
		}

		public bool IsLoaded()
		{
			return loaded != null;
		}

		public void Show()
		{
			Console.WriteLine("video ad " + loaded + " shown");
			loaded = null;
		}
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}
}
