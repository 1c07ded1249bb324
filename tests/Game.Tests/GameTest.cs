// Each test plays the game as the program joins it: the host's scene (Scene.Build), typed commands (Commands.Run),
// frames run, and the outcome read from the game's state, PlayerPrefs or what was printed.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	readonly string m_Prefs = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N") + ".json");
	protected const string NewGame = "tap UIController/TitleUI/TitleButtonObj/StartButton OnStartButton";
	protected StringWriter Out;

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("GAME_PREFS_FILE", m_Prefs);
		Environment.SetEnvironmentVariable("GAME_AD_NO_FILL", null);
		Screen.width = 1080;
		Screen.height = 1920;
		UnityEngine.Debug.isDebugBuild = false;
		Start();
	}

	/// <summary>Starts the program (again): static state as a new process has it, a new scene on the same saved data.</summary>
	protected void Start()
	{
		foreach (FieldInfo f in typeof(ApplicationController).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			if (f.IsLiteral || f.IsInitOnly) continue;
			else if (f.FieldType.IsArray) Array.Clear((Array)f.GetValue(null));
			else f.SetValue(null, Activator.CreateInstance(f.FieldType));
		Out = new StringWriter();
		Engine.Out = Out;
		Scene.Build();
	}

	/// <summary>Runs the commands and returns what was printed meanwhile.</summary>
	protected string Do(params string[] lines)
	{
		int from = Out.GetStringBuilder().Length;
		foreach (string line in lines) Commands.Run(line);
		return Out.GetStringBuilder().ToString(from, Out.GetStringBuilder().Length - from);
	}

	/// <summary>The lines of `show` that start with these words, joined by " | ".</summary>
	protected static string Shown(params string[] words) =>
		string.Join(" | ", Commands.Show().Split('\n').Select(l => l.TrimEnd('\r', ' ')).Where(l => words.Contains(l.Split(' ')[0])));

	/// <summary>What the line of `show` that starts with this word says.</summary>
	protected static string Line(string key) => Shown(key).Substring(key.Length).Trim();

	public void Dispose()
	{
		Engine.Out = Console.Out;
		File.Delete(m_Prefs);
	}
}
