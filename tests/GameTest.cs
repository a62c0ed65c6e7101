using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the example's scene with its own PlayerPrefs file and reads what it printed
public abstract class GameTest : IDisposable
{
	readonly string prefsFile = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
	readonly StringWriter output = new StringWriter();
	protected Game game;

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefsFile);
		Console.SetOut(output);
		Application.quitting = false;
		game = new Game();
	}

	public void Dispose()
	{
		File.Delete(prefsFile);
	}

	// Runs the commands and returns what they printed
	protected string Run(params string[] commands)
	{
		int start = output.GetStringBuilder().Length;
		foreach (string command in commands)
		{
			game.Command(command);
		}
		return output.ToString().Substring(start);
	}

	protected static T Live<T>(string name)
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	protected static string TextOf(string name)
	{
		GameObject o = GameObject.Find(name);
		return o.GetComponent<Text>()?.text ?? o.GetComponent<InputField>().text;
	}

	protected static bool IsLive(string name)
	{
		return GameObject.Find(name) != null;
	}

	// The scene's object of that name, live or not
	protected static T Any<T>(string name)
	{
		return Host.scene.First(o => o.name == name).GetComponent<T>();
	}

	protected static MatchController Controller { get { return Any<MatchController>("match"); } }

	protected static PlayerStats Batsman(int number)
	{
		return Live<PlayerStats>("Batsman" + number.ToString("00"));
	}

	// Saves the scene's default team, so the team menu loads a full team
	protected void SaveDefaultTeam()
	{
		Run("click newTeam", "click saveTeam");
	}

	protected string StartMatch(string team = "team01")
	{
		return Run("click play", "click " + team, "click startMatch");
	}

	// Bats three balls, each "bat" (swing, bat, boundary), "fielder" or "wicket"
	protected string Bat(params string[] balls)
	{
		string printed = Run("click firstInnings", "wait 1");
		foreach (string ball in balls)
		{
			printed += ball == "bat" ? Run("click swing", "touch Ball Bat", "touch Ball TopCollider", "wait 1") : Run("touch Ball " + (ball == "fielder" ? "fielder01" : "Wicket"), "wait 1");
		}
		return printed + Run("wait 8");
	}

	// Bowls three balls, each "wicket" or "miss"
	protected string Bowl(params string[] balls)
	{
		string printed = Run("click secondInnings");
		foreach (string ball in balls)
		{
			printed += Run("click bowl", "touch Ball " + (ball == "wicket" ? "Wicket" : "MissLine"), "wait 1");
		}
		return printed + Run("wait 10");
	}

	// A match against team01 that the default team always wins: three boundaries, three wickets
	protected string WinMatch()
	{
		SaveDefaultTeam();
		return StartMatch() + Bat("bat", "bat", "bat") + Bowl("wicket", "wicket", "wicket") + Run("click showResult");
	}
}
