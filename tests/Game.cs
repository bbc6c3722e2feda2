using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each test starts the game afresh from the main menu, with no saved values.
/// </summary>
public abstract class Game
{
	protected Game()
	{
		PlayerPrefs.DeleteAll();
		Random.InitState(1);
		Time.timeScale = 1;
		Program.Start();
	}

	protected static string Run(string line) => Program.Run(line);
	protected static GameObject Find(string name) => Program.Find(name);
	protected static string Label(string name) => Find(name).GetComponent<Text>().text;
}
