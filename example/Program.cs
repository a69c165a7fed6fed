// The host: plays the engine's part. It registers the scenes, starts at the splash, and after each typed
// command runs a frame of 1/60 s of game time.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Program
{
	/// <summary>
	/// One frame of game time, in seconds; "wait" turns seconds into whole frames of this length.
	/// </summary>
	public const float frame = 1f / 60f;
	/// <summary>
	/// Includes non-public members, so a command can reach a component's private methods, fields
	/// and properties.
	/// </summary>
	const BindingFlags members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

	public static void Main()
	{
		Scenes.Register();
		SceneManager.LoadScene("Splash");
		// An empty line runs no command, so this only plays the splash's first frame before any
		// input is read.
		Step("");
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null) Step(line);
	}

	// A scene just loaded runs its first frame before the next command, as a player sees it before a click.
	public static void Step(string line)
	{
		Run(line);
		do Engine.RunFrame(frame); while (Engine.sceneLoaded);
	}

	public static void Run(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		try
		{
			switch (words[0])
			{
				case "wait":
					// Rounded to the nearest frame count: "wait 1" runs 60 frames, "wait 0.01"
					// runs round(0.6) = 1 frame, and "wait 0.005" runs none.
					for (int n = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / frame); n > 0; n--) Engine.RunFrame(frame);
					break;
				case "key":
					Input.PressKey(Enum.Parse<KeyCode>(words[1]));
					break;
				case "axis":
					// Every word between the command and the last word forms the axis name, so
					// "axis Mouse X 0.5" sets "Mouse X" to 0.5.
					Input.axes[string.Join(" ", words, 1, words.Length - 2)] = float.Parse(words[words.Length - 1], CultureInfo.InvariantCulture);
					break;
				case "show":
					// Only root objects start the walk; show then descends to their children.
					foreach (var g in Engine.objects.Where(g => g.transform.parent == null)) show(g, "");
					break;
				case "prefs":
					foreach (var pref in PlayerPrefs.all) Console.WriteLine(pref.Key + " = " + pref.Value);
					break;
				default:
					call(words);
					break;
			}
		}
		catch (Exception e)
		{
			// Reflection's Invoke wraps a thrown exception, so the inner exception's message is
			// the one reported.
			Console.WriteLine("can't run '" + line + "': " + (e.InnerException ?? e).Message);
		}
	}

	// OBJECT MEMBER [VALUE]: calls the first component's method of that name, as a click or a contact would, or sets the field or property.
	static void call(string[] words)
	{
		var target = GameObject.Find(words[0]);
		if (target == null) throw new ArgumentException("no active object " + words[0]);
		var values = words.Skip(2).ToArray();
		foreach (var c in target.GetComponents<Component>())
		{
			var type = c.GetType();
			// Methods are matched by name and parameter count alone, so the first such overload is
			// called, whatever its parameter types.
			var method = type.GetMethods(members).FirstOrDefault(m => m.Name == words[1] && m.GetParameters().Length == values.Length);
			if (method != null)
			{
				method.Invoke(c, method.GetParameters().Select((p, i) => value(p.ParameterType, values[i])).ToArray());
				return;
			}
			var field = type.GetField(words[1], members);
			var property = type.GetProperty(words[1], members);
			// A field wins over a property of the same name, and either needs exactly one value;
			// otherwise the search moves on to the next component.
			if (values.Length == 1 && field != null) field.SetValue(c, value(field.FieldType, values[0]));
			else if (values.Length == 1 && property != null) property.SetValue(c, value(property.PropertyType, values[0]));
			else continue;
			return;
		}
		throw new ArgumentException(words[0] + " has no member " + words[1]);
	}

	static object value(Type type, string word)
	{
		// Object and collider arguments are named by active object, as a contact would pass them.
		if (type == typeof(GameObject) || type == typeof(Collider))
		{
			var g = GameObject.Find(word);
			if (g == null) throw new ArgumentException("no active object " + word);
			return type == typeof(Collider) ? g.GetComponent<Collider>() : g;
		}
		// "1000" for a float parameter becomes 1000f, and an enum is parsed by its member name.
		return type.IsEnum ? Enum.Parse(type, word) : Convert.ChangeType(word, type, CultureInfo.InvariantCulture);
	}

	static void show(GameObject g, string indent)
	{
		// Returning here also hides the whole subtree of an inactive object, since the recursion
		// comes after.
		if (!g.activeSelf) return;
		var text = g.GetComponent<Text>();
		var button = g.GetComponent<Button>();
		var image = g.GetComponent<Image>();
		Console.WriteLine(indent + g.name
			+ (text != null ? " \"" + text.text + "\"" : "")
			+ (button != null ? (button.interactable ? " [button]" : " [button, not usable]") : "")
			+ (image != null && !image.enabled ? " (image off)" : ""));
		for (int i = 0; i < g.transform.childCount; i++) show(g.transform.GetChild(i).gameObject, indent + "  ");
	}
}
