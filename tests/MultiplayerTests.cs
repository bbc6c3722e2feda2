/*
 * Starts a multiplayer round with Return and checks that steering input moves only oyuncu1, the
 * local car, while oyuncu2 stays still. It then checks that oyunbitti appears only when oyuncu1
 * touches bosluk.
 */
using UnityEngine;
using Xunit;

public class MultiplayerTests : Game
{
	[Fact]
	public void OnlyTheLocalPlayersCarObeysAndBoslukEndsTheRound()
	{
		Run("key Return");
		Run("wait 0.02");
		Assert.Equal((Color.black, Color.white), (Find("oyuncu1").GetComponent<Renderer>().material.color, Find("oyuncu2").GetComponent<Renderer>().material.color));
		var local = Find("oyuncu1").GetComponent<Rigidbody2D>();
		var other = Find("oyuncu2").GetComponent<Rigidbody2D>();
		// Both cars touch zemin before the press, so each gets the same input and only the local
		// one should move.
		foreach (var player in new[] { "oyuncu1", "oyuncu2" })
		{
			Run("touch " + player + " zemin");
			Run("tap " + player + " solbas");
		}
		Run("wait 0.1");
		Assert.True(local.velocity.x < 0);
		foreach (var player in new[] { "oyuncu1", "oyuncu2" })
		{
			Run("tap " + player + " solcek");
			Run("tap " + player + " sagbas");
		}
		Run("wait 0.3");
		Assert.True(local.velocity.x > 0);
		Run("leave oyuncu1 zemin");
		Run("wait 1");
		// Once off zemin, the local car is expected to spin at exactly 500.
		Assert.Equal(500, local.angularVelocity);
		Assert.Equal((0f, 0f, 0f), (other.velocity.x, other.angularVelocity, Find("oyuncu2").transform.position.x));
		Run("touch oyuncu2 bosluk");
		Assert.False(Find("oyunbitti").activeSelf);
		Run("touch oyuncu1 bosluk");
		Assert.True(Find("oyunbitti").activeSelf);
	}
}
