/*
 * Drives the game scene through the start's text commands and checks what its scripts do: which
 * car and course are turned on, pushing and spinning, score, flight points, spawned shapes and
 * bursts, pause and game over. The Game base restarts from the main menu with no saved values and
 * a seed of 1, so spawns repeat. Tests move the car by setting its position and read labels,
 * PlayerPrefs, Time.timeScale and Host.objects. A wait of 0.02 is one frame.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameSceneTests : Game
{
	static GameObject Car => Find("arac1");
	static Rigidbody2D Body => Car.GetComponent<Rigidbody2D>();

	static void Play()
	{
		// The tap's own frame ends with any pending load, and the one-frame wait then gives the
		// new scene's scripts their Start.
		Run("tap anamenu basla");
		Run("wait 0.02");
	}

	[Fact]
	public void ChosenCarIsTurnedOnAndFollowed()
	{
		// A saved choice of 18 is outside arac1 to arac17 and ends on arac1.
		foreach (var (chosen, shown) in new[] { (5, "arac5"), (18, "arac1") })
		{
			PlayerPrefs.SetInt("arac", chosen);
			Run("tap anamenu basla");
			Run("wait 0.02");
			Assert.Equal(new[] { shown }, Host.objects.Where(go => go.name.StartsWith("arac") && go.activeSelf).Select(go => go.name));
			Find(shown).transform.position = new Vector3(7, 2, 0);
			Run("wait 0.02");
			// Car (7, 2) plus offset (10, 3) gives (17, 5) with z kept at -10; the background's
			// offset (0, 5) gives (7, 7) at z 10.
			Assert.Equal(new Vector3(17, 5, -10), Find("kamera").transform.position);
			Assert.Equal(new Vector3(7, 7, 10), Find("arkaplan").transform.position);
			Run("tap menu anamanuyuac");
		}
	}

	[Fact]
	public void OneCourseOfEightIsTurnedOn()
	{
		Play();
		Assert.Equal(1, Enumerable.Range(1, 8).Count(n => Find("platform" + n).activeSelf));
	}

	[Fact]
	public void ButtonsPushOnTheGroundAndSpinInTheAir()
	{
		Play();
		// Turned 90 degrees, transform.right is (0, 1) up to rounding, hence the 0.01 tolerance on
		// x.
		Car.transform.Rotate(0, 0, 90);
		Run("touch arac1 zemin");
		Run("tap arac1 sagbas");
		Assert.True(Body.velocity.y > 0 && System.Math.Abs(Body.velocity.x) < 0.01f);
		Run("tap arac1 sagcek");
		Run("tap arac1 solbas");
		Run("wait 0.1");
		Assert.True(Body.velocity.y < 0);
		var velocity = Body.velocity;
		Run("leave arac1 zemin");
		Assert.True(Body.angularVelocity < 0);
		Run("tap arac1 solcek");
		Run("tap arac1 sagbas");
		// In the air the button changes only the spin, and the stub has no gravity, so the
		// velocity stays as it was.
		Run("wait 2");
		Assert.Equal(500, Body.angularVelocity);
		Assert.Equal(velocity, Body.velocity);
	}

	[Fact]
	public void ScoreIsTheFarthestDistanceAndHoldsWhileReversingAndAfterGameOver()
	{
		Play();
		Car.transform.position = new Vector3(30, 40, 0);
		Run("wait 0.02");
		// The square root of 30*30 + 40*40 is 50, the distance from the origin where baslangic
		// stands.
		Assert.Equal("50", Label("skor"));
		Car.transform.position = new Vector3(3, 4, 0);
		Run("tap arac1 solbas");
		Car.transform.position = new Vector3(60, 80, 0);
		Run("wait 0.02");
		// While solbas is held the score does not rise, although (60, 80) is 100 away; the frame
		// after release counts it.
		Assert.Equal("50", Label("skor"));
		Run("tap arac1 solcek");
		Assert.Equal("100", Label("skor"));
		Run("touch arac1 bosluk");
		Car.transform.position = new Vector3(300, 400, 0);
		Run("wait 0.02");
		Assert.Equal("100", Label("skor"));
	}

	[Fact]
	public void FlightPointsCountAfterFourTenthsOfASecondUntilLanding()
	{
		Play();
		Run("touch arac1 zemin");
		Run("leave arac1 zemin");
		// 0.3 s is 15 frames, too few for ucus to turn on; the next second adds 50 frames.
		Run("wait 0.3");
		Assert.False(Find("ucus").activeSelf);
		Run("wait 1");
		Assert.True(Find("ucus").activeInHierarchy);
		Assert.Equal("7", Label("ucussuresi"));
		Run("touch arac1 zemin");
		Assert.False(Find("ucus").activeSelf);
	}

	[Fact]
	public void GasSpawnsColouredShapesAheadAndMovesTheWallBehind()
	{
		Play();
		Run("touch arac1 zemin");
		Run("tap arac1 sagbas");
		Run("wait 3");
		var shapes = Host.objects.Where(go => go.name.EndsWith("(Clone)")).ToList();
		Assert.Contains(shapes, go => go.tag == "yuvarlak");
		Assert.Contains(shapes, go => go.tag == "kare");
		Assert.All(shapes, go => Assert.Equal(20, go.transform.position.y));
		// Renderer.material gives each renderer its own material, so colouring the clones leaves
		// the prefab kare white.
		Assert.Contains(shapes, go => !go.GetComponent<Renderer>().material.color.Equals(Color.white));
		Assert.Equal(Color.white, Car.GetComponent<Araba>().kare.GetComponent<Renderer>().material.color);
		Assert.Equal(140, Find("olusturma").transform.position.x - Find("arkaduvar").transform.position.x, 3);
		Assert.True(Find("arkaduvar").transform.position.x < Car.transform.position.x);
	}

	[Fact]
	public void ShapesBurstInPairsAndGoOnTheWallsAndTheStarTurns()
	{
		Play();
		Run("touch arac1 zemin");
		Run("tap arac1 sagbas");
		Run("wait 5");
		Run("tap arac1 sagcek");
		var pair = new[] { Find("yuvarlak(Clone)"), Find("yuvarlak(Clone)#2") };
		var others = new[] { Find("yuvarlak(Clone)#3"), Find("kare(Clone)") };
		Run("touch yuvarlak(Clone) yuvarlak(Clone)#2");
		// pair[0] is messaged first and gets pair[1] in its Collision2D; the first burst stands at
		// pair[1]'s position.
		Assert.Equal(new[] { pair[1].transform.position, pair[0].transform.position }, Host.objects.Where(go => go.name == "yuvarlakpatlama(Clone)").Select(go => go.transform.position));
		Run("touch yuvarlak(Clone) bosluk");
		Run("touch arkaduvar kare(Clone)");
		var angle = Find("yildiz").transform.eulerAngles.z;
		Run("wait 1");
		// One second, 50 frames, turns the star by 40 degrees.
		Assert.Equal(40, Find("yildiz").transform.eulerAngles.z - angle, 3);
		Run("touch arkaduvar yildiz");
		Assert.DoesNotContain(Host.objects, go => pair.Contains(go) || others.Contains(go) || go.name == "yildiz");
	}

	[Fact]
	public void PauseShowsItsPanelInPlaceOfTheButtons()
	{
		Play();
		Run("tap menu aramanuyuac");
		Assert.Equal(new[] { true, false, false }, new[] { "duraklat", "sag", "sol" }.Select(name => Find(name).activeSelf));
		Run("tap menu devamet");
		Assert.Equal(new[] { false, true, true }, new[] { "duraklat", "sag", "sol" }.Select(name => Find(name).activeSelf));
	}

	[Fact]
	public void GameOverBanksDistanceAndFlightThenStops()
	{
		PlayerPrefs.SetInt("para", 100);
		Play();
		Car.transform.position = new Vector3(30, 40, 0);
		Run("wait 2.94");
		Assert.Equal("20", Label("ucussuresi"));
		Run("touch arac1 bosluk");
		Assert.DoesNotContain(new[] { "yazi1", "yazi2", "ayarlarbutonu", "sag", "sol" }, name => Find(name).activeSelf);
		// 50 distance plus 20 flight points makes 70, added to the 100 already saved.
		Assert.Equal(new[] { "50", "20", "70" }, new[] { "yuksekskor", "ucuspuani", "toplam" }.Select(name => Find(name).activeInHierarchy ? Label(name) : null));
		Assert.Equal(170, PlayerPrefs.GetInt("para"));
		Run("wait 0.9");
		Assert.Equal(1, Time.timeScale);
		Run("wait 0.1");
		// With timeScale 0, deltaTime is 0, so Invoke timers and physics stand still until
		// tekrarla's reload sets it back to 1.
		Assert.Equal(0, Time.timeScale);
		Run("tap menu tekrarla");
		Run("wait 0.02");
		Assert.Equal(("oyun", 1f), (SceneManager.GetActiveScene().name, Time.timeScale));
		Run("tap menu anamanuyuac");
		Assert.Equal("anamenu", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void EightFlightPointsPayNothing()
	{
		Play();
		Run("wait 1.44");
		Assert.Equal("8", Label("ucussuresi"));
		Run("touch arac1 bosluk");
		// Eight flight points still show in ucussuresi but add 0 to ucuspuani.
		Assert.Equal(("8", "0"), (Label("ucussuresi"), Label("ucuspuani")));
	}
}
