/*
 * Drives the game for tests: Open wipes saved prefs, input axes, static flags, savepoints and
 * scores, registers scenes, loads a scene and runs its start methods; tests then feed text
 * commands to Program.Run and look objects up by name in Host.Objects.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	public static void Open(string scene, int level = 2, int unlocked = 0, int ball = 1)
	{
		PlayerPrefs.DeleteAll();
		// Unlock progress is written only when positive; otherwise prefs stay empty after
		// DeleteAll.
		if (unlocked > 0)
			PlayerPrefs.SetInt(StaticVariables.prefs_Lvls, unlocked);
		Time.timeScale = 1;
		Host.SetAxis("Horizontal", 0);
		Host.SetAxis("Vertical", 0);
		StaticVariables.Is_GameStart = StaticVariables.Is_LevelComplete = StaticVariables.Is_LevelFailed = false;
		StaticVariables.Is_ShowLevels = StaticVariables.Is_LoadedFromGame = StaticVariables.Is_LoadedFromMenu = false;
		StaticVariables.my_levelSelected = level;
		StaticVariables.my_ballSelected = ball;
		Savepoints.savepoint1 = Savepoints.savepoint2 = Savepoints.savepoint3 = false;
		GameManager.TOTALSCORE = GameManager.COINSSCORE = GameManager.LEVELCOINS = 0;
		MenuManager.Is_LevelSelPage = false;
		Scenes.Register();
		Host.LoadScene(scene);
		Host.RunStarts();
	}

	public static void Do(params string[] lines)
	{
		foreach (string line in lines)
			Program.Run(line);
	}

	public static string Output(params string[] lines)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			Do(lines);
		}
		finally
		{
			// Restored in finally so a throwing command does not leave console output captured.
			Console.SetOut(console);
		}
		return output.ToString();
	}

	public static void Load(string scene)
	{
		Host.LoadScene(scene);
		Host.RunStarts();
	}

	public static void OpenBalls()
	{
		Open("Menu");
		Do("ButtonClickEvents.PlayBtn_Pressed", "LevelSelectionManager.GotoCarSelection 1");
	}

	public static void Near(Vector3 expected, Vector3 actual) => Xunit.Assert.True(Vector3.Distance(expected, actual) < 0.05f, "expected " + expected + ", got " + actual);

	/// <summary>
	/// Sorting on !activeInHierarchy puts active objects first, so an active match wins over an
	/// inactive one of the same name; First throws if nothing matches.
	/// </summary>
	public static GameObject Obj(string name) => Host.Objects.OrderBy(g => !g.activeInHierarchy).First(g => g.name == name);
	public static bool Shown(string name) => Obj(name).activeInHierarchy;
	public static string Text(string name) => Obj(name).GetComponent<Text>().text;
	public static Vector3 Where(string name) => Obj(name).transform.position;
	/// <summary>
	/// Counts inactive objects too.
	/// </summary>
	public static int Count(string name) => Host.Objects.Count(g => g.name == name);
}
