using GoogleMobileAds.Api;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class videoreklam : MonoBehaviour {
	void Start()
	{
		RewardBasedVideoAd.Instance.OnAdRewarded += ödülver;
	}
	void OnDestroy()
	{
		RewardBasedVideoAd.Instance.OnAdRewarded -= ödülver;
	}
	/// <summary>
	/// Requests a rewarded video, then waits in a coroutine until it has loaded and shows it; a
	/// press before it has loaded replaces the waiting coroutine, so the video is shown once.
	/// </summary>
	public void reklamıac()
	{
		RewardBasedVideoAd rewardBasedVideo = RewardBasedVideoAd.Instance;

		AdRequest request = new AdRequest.Builder().Build();
		rewardBasedVideo.LoadAd(request,"ca-app-pub-0000000000000000/0000000000");
		StopAllCoroutines();
		StartCoroutine(reklamıgöster());
	}
	IEnumerator reklamıgöster()
	{
		// Polls once per frame; if the ad never loads, this coroutine never ends and no coins are
		// given.
		while (!RewardBasedVideoAd.Instance.IsLoaded())
		{
			yield return null;
		}
		RewardBasedVideoAd.Instance.Show();
	}
	/// <summary>
	/// The 1000 coins come only when the video was watched to its end.
	/// </summary>
	void ödülver(object sender, Reward args)
	{
		PlayerPrefs.SetInt("para",PlayerPrefs.GetInt("para") + 1000);
	}
}
