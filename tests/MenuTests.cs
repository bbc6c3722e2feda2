/*
 * Plays scripted taps and key presses through the menu scenes, checking the active scene after
 * each, and checks that one muzik object survives scene loads. Parallel test runs are turned off
 * because all tests share the static SceneManager and PlayerPrefs state.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests : Game
{
	[Fact]
	public void MenuLoadsTheGameTheShopAndMultiplayer()
	{
		Run("tap anamenu basla");
		Assert.Equal("oyun", SceneManager.GetActiveScene().name);
		Run("tap menu anamanuyuac");
		Run("tap anamenu arabalar");
		Assert.Equal("arabalar", SceneManager.GetActiveScene().name);
		Run("tap secici geri");
		Assert.Equal("anamenu", SceneManager.GetActiveScene().name);
		Run("key Return");
		Assert.Equal("cokoyunculu", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void OneMusicObjectStaysAcrossScenes()
	{
		var first = Find("muzik");
		Run("tap anamenu basla");
		Run("tap menu anamanuyuac");
		Run("wait 0.1");
		// Single throws if a second muzik object exists, so Same proves that the first object was
		// kept.
		Assert.Same(first, Host.objects.Single(go => go.name == "muzik"));
		Run("tap muzik deneme false");
		Assert.False(first.activeSelf);
		Run("tap muzik deneme true");
		Assert.True(first.activeSelf);
	}
}
