/*
 * Checks the car shop scene. Each test seeds the PlayerPrefs keys para, arac and the per-car
 * ownership flags, enters through Enter, then selects, buys, plays the rewarded video or makes
 * return trips. It then reads back PlayerPrefs, sprite colours, the price objects and the one
 * green material that marks the chosen car.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests : Game
{
	/// <summary>
	/// Expression-bodied, so each use finds magaza afresh and still works after the scene reloads.
	/// </summary>
	static aracsatınalma Shop => Find("magaza").GetComponent<aracsatınalma>();
	static Color Sprite(string name) => Find(name).GetComponent<SpriteRenderer>().color;

	static void Enter()
	{
		Run("tap anamenu arabalar");
		Run("wait 0.02");
	}

	/// <summary>
	/// The index of the one green material; all the others are grey.
	/// </summary>
	static int Highlighted()
	{
		// Exactly 16 grey materials must remain beside the green one, and FindIndex gives -1 if
		// none is green. With arac 4 the result is 3, so the index is arac minus one.
		Assert.Equal(16, Shop.mat.Count(m => m.color.Equals(Color.gray)));
		return System.Array.FindIndex(Shop.mat, m => m.color.Equals(Color.green));
	}

	[Fact]
	public void ShopShowsBalanceOwnedCarsAndTheChosenOne()
	{
		PlayerPrefs.SetInt("para", 250);
		PlayerPrefs.SetInt("dört", 1);
		PlayerPrefs.SetInt("arac", 4);
		Enter();
		Assert.Equal("250", Label("para"));
		Assert.Equal((Color.white, false), (Sprite("dört"), Find("fiyatdört").activeSelf));
		Assert.Equal((Color.black, true), (Sprite("bes"), Find("fiyatbes").activeSelf));
		Assert.Equal(3, Highlighted());
		PlayerPrefs.SetInt("para", 260);
		Run("wait 0.02");
		Assert.Equal("260", Label("para"));
	}

	[Fact]
	public void BuyingTakesThePriceOnlyWhenThereIsEnoughAndOwnedCarsAreFree()
	{
		PlayerPrefs.SetInt("para", 500);
		Enter();
		Run("tap secici arabasecimi 7");
		// With para 500, the 600 price is refused and nothing changes. The 300 price then buys car
		// seven, leaving 200 and setting yedi to 1.
		Run("tap magaza fiyatlar 600");
		Assert.Equal((0, 500, Color.black), (PlayerPrefs.GetInt("arac"), PlayerPrefs.GetInt("para"), Sprite("yedi")));
		Run("tap magaza fiyatlar 300");
		Assert.Equal((7, 200, 1, Color.white, false), (PlayerPrefs.GetInt("arac"), PlayerPrefs.GetInt("para"), PlayerPrefs.GetInt("yedi"), Sprite("yedi"), Find("fiyatyedi").activeSelf));
		Assert.Equal(6, Highlighted());
		// Car seven is already owned, so buying it again after birinciaraba charges nothing.
		Run("tap magaza birinciaraba");
		Run("tap magaza fiyatlar 300");
		Assert.Equal((7, 200), (PlayerPrefs.GetInt("arac"), PlayerPrefs.GetInt("para")));
		Assert.Equal(6, Highlighted());
	}

	[Fact]
	public void CarOneIsChosenAloneAfterAnother()
	{
		PlayerPrefs.SetInt("para", 500);
		Enter();
		Run("tap secici arabasecimi 5");
		Run("tap magaza fiyatlar 100");
		Run("tap magaza birinciaraba");
		Assert.Equal(1, PlayerPrefs.GetInt("arac"));
		Assert.Equal(0, Highlighted());
	}

	[Fact]
	public void BoughtCarsStayAndTheChosenOneIsDriven()
	{
		PlayerPrefs.SetInt("para", 500);
		Enter();
		Run("tap secici arabasecimi 12");
		Run("tap magaza fiyatlar 100");
		Run("tap secici geri");
		Enter();
		Assert.Equal((Color.white, false), (Sprite("oniki"), Find("fiyatoniki").activeSelf));
		Run("tap secici geri");
		Run("tap anamenu basla");
		Run("wait 0.02");
		Assert.True(Find("arac12").activeSelf);
	}

	[Fact]
	public void RewardedVideoPaysThousandCoinsOnlyWhenWatchedToItsEnd()
	{
		PlayerPrefs.SetInt("para", 5);
		Enter();
		Run("tap reklam reklamıac");
		// Closing the video early pays nothing. A full watch adds 1000 each time, including after
		// re-entering the shop: 5, then 1005, then 2005.
		Run("ad close");
		Assert.Equal(5, PlayerPrefs.GetInt("para"));
		Run("tap reklam reklamıac");
		Run("ad watch");
		Assert.Equal(1005, PlayerPrefs.GetInt("para"));
		Run("wait 0.02");
		Assert.Equal("1005", Label("para"));
		Run("tap secici geri");
		Enter();
		Run("tap reklam reklamıac");
		Run("ad watch");
		Assert.Equal(2005, PlayerPrefs.GetInt("para"));
	}
}
