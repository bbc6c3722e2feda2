// The build's scenes, as the editor lays them out and wires them: only the objects that the scripts
// look up or are wired to, named as in the game. Art is blank: a Renderer with a white material.
using System.Linq;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

/// <summary>
/// Each builder runs inside Host.Frame when a load is pending, after the objects not kept are
/// removed and before every object is woken, so each field set here is in place when Awake runs.
/// </summary>
static class Scenes
{
	/// <summary>
	/// Index 0 is the scene Program.Start loads; SceneManager.LoadScene takes the first registered
	/// scene with a matching name, so a load by name must use these names.
	/// </summary>
	public static void Register()
	{
		Host.AddScene(0, "anamenu", Menu);
		Host.AddScene(1, "oyun", Game);
		Host.AddScene(2, "arabalar", Shop);
		Host.AddScene(3, "cokoyunculu", Multiplayer);
	}

	/// <summary>
	/// Each object made here joins Host.objects through the GameObject constructor; one made
	/// inactive gets no Awake or Start until it is turned on, and neither does a child of an
	/// inactive parent.
	/// </summary>
	static GameObject Make(string name, bool active = true, GameObject parent = null, string tag = "Untagged")
	{
		var go = new GameObject(name) { tag = tag };
		go.SetActive(active);
		go.transform.parent = parent?.transform;
		return go;
	}

	/// <summary>
	/// The material reads white until a script sets its colour; Show prints that colour.
	/// </summary>
	static GameObject Art(GameObject go)
	{
		go.AddComponent<Renderer>();
		return go;
	}

	static Text Label(string name, GameObject parent = null)
	{
		return Make(name, true, parent).AddComponent<Text>();
	}

	/// <summary>
	/// Sets the fields NAME1, NAME2 … of the script to the objects in order.
	/// </summary>
	static void Wire(object script, string name, GameObject[] objects)
	{
		for (int i = 0; i < objects.Length; i++)
		{
			// GetField finds public fields only, so the script needs a public field for each
			// object, numbered from 1: objects[0] goes into NAME1.
			script.GetType().GetField(name + (i + 1)).SetValue(script, objects[i]);
		}
	}

	static void Menu()
	{
		Make("anamenu").AddComponent<anamanusceen>().ayarlar = Make("ayarlar", false);
		var muzik = Make("muzik");
		muzik.AddComponent<ses>().arkaplan = muzik;
		Make("gecis").AddComponent<DemoSceneSwitcher>().sceneToLoad = "cokoyunculu";
	}

	static void Game()
	{
		var baslangic = Make("baslangic");
		Art(Make("zemin"));
		Make("bosluk", tag: "bosluk");
		var skor = Label("skor");
		var ucus = Make("ucus", false);
		// Under the inactive ucus, ucussuresi stays out of activeInHierarchy and out of Show until
		// ucus is turned on.
		var ucussuresi = Label("ucussuresi", ucus);
		var olusturma = Make("olusturma");
		var arkaduvar = Make("arkaduvar");
		arkaduvar.AddComponent<arkaduvaryoketme>();
		// Prefab takes both burst objects out of the scene, so they only appear as clones named
		// with a (Clone) suffix.
		var yuvarlakpatlama = Host.Prefab(Art(Make("yuvarlakpatlama")));
		var karepatlama = Host.Prefab(Art(Make("karepatlama")));
		var shapes = new[] { "yuvarlak", "kare" }.Select(kind =>
		{
			// Scripts are added after Prefab, so the shape stays out of the scene while its clones
			// still copy them; shapes[0] is yuvarlak and shapes[1] is kare, as the cars read them
			// below.
			var shape = Host.Prefab(Art(Make(kind, tag: kind)));
			var patlatma = shape.AddComponent<patlatma>();
			patlatma.yuvarlakpatlama = yuvarlakpatlama;
			patlatma.karepatlama = karepatlama;
			shape.AddComponent<renkdegisttirme>();
			return shape;
		}).ToArray();
		// Seventeen inactive cars, arac1 to arac17, each with its own body and all sharing the
		// same scene objects.
		var cars = Enumerable.Range(1, 17).Select(n =>
		{
			var car = Art(Make("arac" + n, false));
			var araba = car.AddComponent<Araba>();
			araba.rb = car.AddComponent<Rigidbody2D>();
			araba.baslangıc = baslangic;
			araba.skortext = skor;
			araba.fligth = ucus;
			araba.flightime = ucussuresi;
			araba.olusturma = olusturma.transform;
			araba.arkaduvar = arkaduvar.transform;
			araba.yuvarlak = shapes[0];
			araba.kare = shapes[1];
			return car;
		}).ToArray();
		var kamera = Make("kamera");
		// The camera sits at z -10 and the background at z 10; the tests show both keep these z
		// values while following the car.
		kamera.transform.position = new Vector3(0, 0, -10);
		var kameraScript = kamera.AddComponent<Kamera>();
		kameraScript.offset = new Vector3(10, 3, 0);
		Wire(kameraScript, "arac", cars);
		var arkaplan = Make("arkaplan");
		arkaplan.transform.position = new Vector3(0, 0, 10);
		var arkaplanScript = arkaplan.AddComponent<arkaplan>();
		arkaplanScript.offset = new Vector3(0, 5, 0);
		Wire(arkaplanScript, "arac", cars);
		Wire(Make("secilen").AddComponent<carslected>(), "arac", cars);
		// Eight inactive platforms fill the fields platfrom1 to platfrom8.
		Wire(Make("platformlar").AddComponent<platformselecet>(), "platfrom", Enumerable.Range(1, 8).Select(n => Art(Make("platform" + n, false))).ToArray());
		var yildiz = Art(Make("yildiz", tag: "yıldız"));
		yildiz.transform.position = new Vector3(60, 10, 0);
		yildiz.AddComponent<dönme>();
		var menu = Make("menu").AddComponent<aramenu>();
		// The three labels sit under the inactive oyunbitti, so they only show once it is turned
		// on.
		menu.aramnu = Make("oyunbitti", false);
		menu.yüksekskor = Label("yuksekskor", menu.aramnu);
		menu.ucus = Label("ucuspuani", menu.aramnu);
		menu.toplam = Label("toplam", menu.aramnu);
		menu.aramenu2 = Make("duraklat", false);
		menu.sag = Make("sag");
		menu.sol = Make("sol");
		menu.ayarlarbutonu = Make("ayarlarbutonu");
		menu.yazı1 = Make("yazi1");
		menu.yazı2 = Make("yazi2");
	}

	/// <summary>
	/// A slot's button calls secici's arabasecimi(N), then magaza's fiyatlar(price).
	/// </summary>
	static void Shop()
	{
		var magaza = Make("magaza").AddComponent<aracsatınalma>();
		// Sixteen names, each used both as an object name and as the suffix of a fiyat field;
		// sprites[i] is paired with cars[i] by position.
		var cars = "iki üc dört bes altı yedi sekiz dokuz on onbir oniki onüc ondört onbes onaltı onyedi".Split(' ');
		var sprites = typeof(aracsatınalma).GetFields().Where(field => field.FieldType == typeof(SpriteRenderer)).ToArray();
		for (int i = 0; i < cars.Length; i++)
		{
			sprites[i].SetValue(magaza, Make(cars[i]).AddComponent<SpriteRenderer>());
			typeof(aracsatınalma).GetField("fiyat" + cars[i]).SetValue(magaza, Make("fiyat" + cars[i]));
		}
		magaza.parat = Label("para");
		magaza.mat = Enumerable.Range(0, 17).Select(n => new Material()).ToArray();
		Make("secici").AddComponent<ExampleCharacterSelector>();
		Make("reklam").AddComponent<videoreklam>();
	}

	static void Multiplayer()
	{
		// The whole game scene is built first, then the two players are added to it.
		Game();
		foreach (var (name, local) in new[] { ("oyuncu1", true), ("oyuncu2", false) })
		{
			var player = Art(Make(name));
			player.AddComponent<net_araba>().rb = player.AddComponent<Rigidbody2D>();
			// AddPlayer runs during the build, before the wake pass, so oyuncu1's
			// NetworkBehaviours get OnStartLocalPlayer ahead of their Awake; oyuncu2 gets neither.
			NetworkManager.AddPlayer(player, local);
		}
	}
}
