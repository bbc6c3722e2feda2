// The start: does the Unity player's part for the game's scripts. It registers the scenes, loads
// scene 0 and reads commands from standard input, one a line, to its end.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		Start();
		for (string line; (line = Console.ReadLine()) != null;)
		{
			Console.Write(Run(line));
		}
	}

	public static void Start()
	{
		Scenes.Register();
		Application.LoadLevel(0);
		Host.Frame();
	}

	/// <summary>
	/// A scene object by name, inactive too; NAME#2 is the second object of that name.
	/// </summary>
	public static GameObject Find(string name)
	{
		var parts = name.Split('#');
		return Host.objects.Where(go => go.name == parts[0]).ElementAt(parts.Length > 1 ? int.Parse(parts[1]) - 1 : 0);
	}

	/// <summary>
	/// Runs one command. tap, key, touch, leave and ad each come in a frame of their own; show
	/// returns the screen as text.
	/// </summary>
	public static string Run(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.FirstOrDefault())
		{
			case "tap":
				object value = null;
				if (words.Length > 3)
				{
					value = bool.TryParse(words[3], out var on) ? on : int.Parse(words[3]);
				}
				Find(words[1]).SendMessage(words[2], value);
				break;
			case "key":
				Host.Release(Enum.Parse<KeyCode>(words[1], true));
				break;
			case "touch":
				Host.Touch(Find(words[1]), Find(words[2]));
				break;
			case "leave":
				Host.Leave(Find(words[1]), Find(words[2]));
				break;
			case "ad":
				RewardBasedVideoAd.Instance.Close(words[1] == "watch");
				break;
			case "wait":
				for (int i = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Time.fixedDeltaTime); i > 0; i--)
				{
					Host.Frame();
				}
				return "";
			case "show":
				return Show();
			default:
				return "unknown command: " + line + "\n";
		}
		Host.Frame();
		return "";
	}

	/// <summary>
	/// The scene's name, then each active object with its position and, where it has them, its
	/// text and its colour.
	/// </summary>
	static string Show()
	{
		var screen = new StringBuilder(SceneManager.GetActiveScene().name + "\n");
		foreach (var go in Host.objects.Where(go => go.activeInHierarchy))
		{
			screen.Append(go.name + " " + go.transform.position);
			if (go.GetComponent<Text>() is Text label)
			{
				screen.Append(" \"" + label.text + "\"");
			}
			if (go.GetComponent<Renderer>() is Renderer renderer)
			{
				screen.Append(" " + (renderer is SpriteRenderer sprite ? sprite.color : renderer.material.color));
			}
			screen.AppendLine();
		}
		return screen.ToString();
	}
}
