using GoogleMobileAds.Api;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class videoreklam : MonoBehaviour {
	/// <summary>
	/// Requests a rewarded video, then waits in a coroutine until it has loaded and shows it.
	/// </summary>
	public void reklamıac()
	{
		RewardBasedVideoAd rewardBasedVideo = RewardBasedVideoAd.Instance;

		AdRequest request = new AdRequest.Builder().Build();
		rewardBasedVideo.LoadAd(request,"ca-app-pub-0000000000000000/0000000000");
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
		// The 1000 coins are added as soon as Show is called, without waiting for any reward
		// callback.
		PlayerPrefs.SetInt("para",PlayerPrefs.GetInt("para") + 1000);
	}
}
