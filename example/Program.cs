/*
 * Registers the scenes, loads the menu, then turns each input line into engine work. Run picks a
 * command by its first word, and every command that passes time does so through Engine.Frame in
 * fixed steps. Member reaches into components by reflection, and Show prints the active objects,
 * their UI state and all PlayerPrefs. A command that throws has its exception printed, and the
 * loop moves on.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays Unity's part: loads MainMenu, then reads one command a line from standard input (see
/// README.md) until the end of input, "quit" or Application.Quit.
/// </summary>
public static class Program {

	/// <summary>
	/// One frame in seconds; "wait 2" runs Math.Round(2 / Step) = 120 frames.
	/// </summary>
	const float Step = 1f / 60;

	public static void Main () {
		Scenes.Register();
		Load("MainMenu");
		string line;
		// Quitting is tested first, so after Application.Quit no further line is read; Trim lets
		// "quit" with spaces around it end the loop too.
		while (!Engine.Quitting && (line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
			{
				continue;
			}
			try
			{
				Run(words);
			}
			catch (Exception e)
			{
				// A missing word (IndexOutOfRangeException) or a bad number or key name lands
				// here; an exception thrown inside a method run by "call" arrives wrapped in
				// TargetInvocationException.
				Console.WriteLine(e.GetType().Name + ": " + e.Message);
			}
		}
	}

	// After each load one frame runs, so that every Start has run.
	static void Load (string scene) {
		Engine.Load(scene);
		Engine.Frame(Step);
	}

	static void Run (string[] words) {
		switch (words[0])
		{
			case "load":
				Load(words[1]);
				break;
			case "call":
			case "set":
				Member(words);
				break;
			case "pref":
				int number;
				// "pref Cash 500" stores an int; anything else stores the rest of the line as a
				// string, and GetInt reads 0 for a key saved that way.
				if (int.TryParse(words[2], out number))
				{
					PlayerPrefs.SetInt(words[1], number);
				}
				else
				{
					PlayerPrefs.SetString(words[1], string.Join(" ", words.Skip(2)));
				}
				break;
			case "key":
				// The key is held for exactly one frame, so Input.GetKey sees it during one round
				// of Update calls.
				Engine.Keys.Add(Enum.Parse<KeyCode>(words[1]));
				Engine.Frame(Step);
				Engine.Keys.Clear();
				break;
			case "wait":
				float seconds = float.Parse(words[1], CultureInfo.InvariantCulture);
				for (int i = 0; i < Math.Round(seconds / Step) && !Engine.Quitting; i++)
				{
					Engine.Frame(Step);
				}
				break;
			case "show":
				Show();
				break;
			default:
				Console.WriteLine("unknown command " + words[0]);
				break;
		}
	}

	// call OBJECT COMPONENT.METHOD [ARG] and set OBJECT COMPONENT.FIELD VALUE.
	static void Member (string[] words) {
		// Searches every object, inactive ones too, unlike GameObject.Find.
		GameObject obj = Engine.Objects.FirstOrDefault(o => o.name == words[1]);
		string[] parts = words[2].Split('.');
		object target = parts[0] == "GameObject" ? obj : obj?.GetComponent(parts[0]);
		if (target == null)
		{
			Console.WriteLine(obj == null ? "no object " + words[1] : "no component " + parts[0] + " on " + words[1]);
			return;
		}
		if (words[0] == "set")
		{
			FieldInfo field = target.GetType().GetField(parts[1], BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
			if (field == null)
			{
				Console.WriteLine("no field " + parts[1] + " on " + parts[0]);
				return;
			}
			field.SetValue(target, Convert.ChangeType(words[3], field.FieldType, CultureInfo.InvariantCulture));
			return;
		}
		// Picks the first public method with that name that takes as many parameters as there are
		// words after the member, so adding a fourth word selects a one-parameter overload.
		MethodInfo method = target.GetType().GetMethods().FirstOrDefault(m => m.Name == parts[1] && m.GetParameters().Length == words.Length - 3);
		if (method == null)
		{
			Console.WriteLine("no method " + parts[1] + " on " + parts[0]);
			return;
		}
		object[] args = method.GetParameters().Select(p => Convert.ChangeType(words[3], p.ParameterType, CultureInfo.InvariantCulture)).ToArray();
		method.Invoke(target, args);
	}

	static void Show () {
		Console.WriteLine("scene " + Engine.Scene + ", timeScale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
		// Only objects active in the hierarchy are listed, so children of a hidden panel are left
		// out even when their activeSelf is true.
		foreach (GameObject obj in Engine.Objects.Where(o => o.activeInHierarchy))
		{
			string state = "";
			if (obj.GetComponent<Text>())
			{
				state += " text \"" + obj.GetComponent<Text>().text + "\"";
			}
			if (obj.GetComponent<Slider>())
			{
				state += " slider " + obj.GetComponent<Slider>().value.ToString(CultureInfo.InvariantCulture) + "/" + obj.GetComponent<Slider>().maxValue.ToString(CultureInfo.InvariantCulture);
			}
			if (obj.GetComponent<Button>())
			{
				state += obj.GetComponent<Button>().interactable ? " button interactable" : " button disabled";
			}
			Console.WriteLine("  " + obj.name + state);
		}
		Console.WriteLine("PlayerPrefs");
		foreach (var pref in Engine.Prefs)
		{
			Console.WriteLine("  " + pref.Key + " = " + pref.Value);
		}
	}
}
