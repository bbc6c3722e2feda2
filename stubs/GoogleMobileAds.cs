// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api), an ad service: no ad server is
// reached. LoadAd loads a blank rewarded video at once; Show plays it, a line on the console, and
// uses it up; the viewer then closes it, and a video watched to its end pays OnAdRewarded first.
using System;

namespace GoogleMobileAds.Api
{
	public class RewardBasedVideoAd
	{
		string loaded, playing;

		public event EventHandler<Reward> OnAdRewarded;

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
			playing = loaded;
			loaded = null;
		}

		/// <summary>
		/// Not the SDK's: the viewer closes the playing video, after its end when watched is true.
		/// </summary>
		public void Close(bool watched)
		{
			if (playing != null && watched)
			{
				OnAdRewarded?.Invoke(this, new Reward());
			}
			playing = null;
		}
	}

	public class Reward : EventArgs
	{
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
