using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the start's scene by its own commands, with PlayerPrefs in a fresh file, the printed
/// lines caught, and no exception allowed in the log.
/// </summary>
public abstract class Play : IDisposable
{
	static readonly string Prefs = Path.Combine(Path.GetTempPath(), "cookie-tapper-tests.txt");
	readonly StringWriter output = new StringWriter(), errors = new StringWriter();

	protected Play()
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS", Prefs);
		File.Delete(Prefs);
		Console.SetOut(output);
		Console.SetError(errors);
		UnityEngine.Random.InitState(7);
	}

	public void Dispose()
	{
		Assert.DoesNotContain("Exception", errors.ToString());
	}

	/// <summary>Key, value pairs saved as an earlier run would have left them.</summary>
	protected static void Saved(params object[] pairs)
	{
		for (int i = 0; i < pairs.Length; i += 2)
			File.AppendAllText(Prefs, (pairs[i + 1] is int ? "int\t" : "string\t") + pairs[i] + "\t" + pairs[i + 1] + "\n");
	}

	protected string Output { get { return output.ToString(); } }

	/// <summary>Runs the commands and returns what they printed.</summary>
	protected string Run(params string[] commands)
	{
		int start = output.GetStringBuilder().Length;
		foreach (var command in commands) Commands.Run(command);
		return Output.Substring(start);
	}

	protected static int Count(string text, string line) { return Regex.Matches(text, "^" + Regex.Escape(line) + "$", RegexOptions.Multiline).Count; }

	protected static void Open() { Scene.Open(); }

	/// <summary>A game started with the tutorial and the hint already seen.</summary>
	protected void Started()
	{
		Saved("GameTutorialActive", 1, "GameHint", 1);
		Open();
		Run("click GameScript.StartGameClick");
	}

	protected static GameScript Game { get { return Camera.main.GetComponent<GameScript>(); } }
	protected static Plane_Script Plane { get { return Camera.main.GetComponent<Plane_Script>(); } }
	protected static Jevel_Script[] Tiles { get { return UnityEngine.Object.FindObjectsOfType<Jevel_Script>(); } }
	protected static Jevel_Script Tile(int index) { return GameObject.Find("Tile" + index).GetComponent<Jevel_Script>(); }
	protected static bool Has(string name) { return GameObject.Find(name) != null; }
	protected static string Text(string name) { return GameObject.Find(name).GetComponent<UnityEngine.UI.Text>().text; }
	protected static string Sprite(GameObject g) { return g.GetComponent<SpriteRenderer>().sprite.name; }

	/// <summary>Plays on, with the timer kept full, until the condition holds or the seconds run out.</summary>
	protected void Until(Func<bool> condition, float seconds)
	{
		for (float t = 0; t < seconds && !condition(); t += 0.1f)
		{
			Plane.AddTime(10);
			Run("wait 0.1");
		}
		Assert.True(condition());
	}

	/// <summary>A ready cookie of the colour to tap.</summary>
	protected Jevel_Script Target()
	{
		Func<Jevel_Script> find = () => Tiles.FirstOrDefault(t => t.JevellColour == Plane.BackgroundColorState && t.JavelState == JewelState.Normal);
		Until(() => find() != null, 10);
		return find();
	}
}
