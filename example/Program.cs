// The start: builds the game's scene, then reads the player's commands, one a line, until the
// input ends (see README). An optional first argument seeds UnityEngine.Random.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Commands
{
	public static void Main(string[] args)
	{
		if (args.Length > 0) UnityEngine.Random.InitState(int.Parse(args[0], CultureInfo.InvariantCulture));
		Scene.Open();
		string line;
		while ((line = Console.ReadLine()) != null) Run(line);
	}

	/// <summary>One command: wait S, click Type.Method [arg], tap [Name], drag Name, show.</summary>
	public static void Run(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		string target = words.Length > 1 ? words[1] : null;
		switch (words[0])
		{
			case "wait":
				if (!double.TryParse(target, NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds)) break;
				for (long frames = (long)Math.Round(seconds / Engine.FrameTime); frames > 0; frames--) Engine.Step();
				return;
			case "click":
				if (!Click(target, words.Length > 2 ? words[2] : null)) Console.WriteLine("no " + target + " to click");
				return;
			case "tap":
				if (!Engine.Tap(target)) Console.WriteLine("no " + target + " to tap");
				return;
			case "drag":
				if (target == null || !Engine.Drag(target)) Console.WriteLine("no " + target + " to drag");
				return;
			case "show":
				Console.Write(Engine.Show());
				return;
		}
		Console.WriteLine("unknown command: " + line);
	}

	/// <summary>As a Unity Button's OnClick: the method of the active component of that type, then a frame.</summary>
	static bool Click(string target, string argument)
	{
		int dot = target == null ? -1 : target.LastIndexOf('.');
		var type = dot < 0 ? null : typeof(GameScript).Assembly.GetType(target.Substring(0, dot));
		if (type == null || !typeof(MonoBehaviour).IsAssignableFrom(type)) return false;
		var component = UnityEngine.Object.FindObjectsOfType(type).FirstOrDefault();
		var method = type.GetMethod(target.Substring(dot + 1), BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
		if (component == null || method == null) return false;
		var parameters = method.GetParameters();
		object[] values;
		try
		{
			values = parameters.Select(p => Convert.ChangeType(argument, p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
		}
		catch (Exception)
		{
			return false;
		}
		try
		{
			method.Invoke(method.IsStatic ? null : component, values);
		}
		catch (TargetInvocationException e)
		{
			Debug.LogException(e.InnerException);
		}
		Engine.Step();
		return true;
	}
}
