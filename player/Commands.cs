// The stand-in for the Unity player's input: the typed commands that wait, press the scene's buttons, touch the screen,
// type into fields, look at the screen and saved data, and send the app to the background or quit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Static state shared by every command: Quit records that the game has ended, and finger records
/// where the last touch or move landed.
/// </summary>
public static class Commands
{
	/// <summary>
	/// Set by the quit command, or in Run's finally block once the game has called
	/// Application.Quit; the !Quit check there means OnApplicationQuit goes out only once.
	/// </summary>
	public static bool Quit;
	/// <summary>
	/// The point of the last touch or move; release ends the touch and lifts the mouse at this
	/// point, not at (0, 0).
	/// </summary>
	static Vector2 finger;

	// Runs one command line; returns what it prints (empty for nothing).
	public static string Run(string line)
	{
		// Splits into at most three words: command, first argument, and the rest with its spaces
		// intact. "type Name hello world" becomes ["type", "Name", "hello world"].
		string[] w = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return "";
		// A missing word (IndexOutOfRangeException) or a bad number comes back as an "error:" line
		// instead of stopping the caller.
		try
		{
			switch (w[0])
			{
				// The invariant culture makes "0.5" mean half a second whatever the machine's
				// locale.
				case "wait": Wait(float.Parse(w[1], CultureInfo.InvariantCulture)); return "";
				case "press": return Press(w[1], w.Length > 2 ? w[2] : null);
				// Takes everything after the five letters of "click", so a name with spaces still
				// matches whole.
				case "click": return Click(line.Trim().Substring(5).Trim());
				case "type": return TypeText(w[1], w.Length > 2 ? w[2] : "");
				case "touch": return Touch(w, TouchPhase.Began, true);
				case "move": return Touch(w, TouchPhase.Moved, true);
				case "release":
					Input.SetTouch(finger, TouchPhase.Ended);
					Input.SetMouse(finger, false);
					return "";
				case "show": return Show();
				case "prefs": return Prefs();
				// Skips the four letters of "menu" and keeps the whole path, spaces and slashes
				// included.
				case "menu": return Menu(line.Trim().Substring(4).Trim());
				case "pause": EngineHost.Broadcast("OnApplicationPause", true); return "";
				case "resume": EngineHost.Broadcast("OnApplicationPause", false); return "";
				case "quit":
					EngineHost.Broadcast("OnApplicationQuit");
					Quit = true;
					return "";
				default: return "error: unknown command " + w[0];
			}
		}
		catch (Exception e)
		{
			// Press and Menu call the game through reflection, which wraps the game's exception;
			// unwrapping makes the report name the game's own exception.
			if (e is TargetInvocationException && e.InnerException != null)
				e = e.InnerException;
			// Only the first stack frame is kept, in parentheses, to show where it threw; an empty
			// trace adds nothing.
			string at = (e.StackTrace ?? "").Split('\n')[0].Trim();
			return "error: " + line.Trim() + ": " + e.GetType().Name + ": " + e.Message + (at.Length > 0 ? " (" + at + ")" : "");
		}
		finally
		{
			// The game asked to quit (Application.Quit): the player ends as on quit.
			if (Application.QuitRequested && !Quit)
			{
				// This sits in finally, so it also runs when the command failed or returned early.
				EngineHost.Broadcast("OnApplicationQuit");
				Quit = true;
			}
		}
	}

	/// <summary>
	/// Steps whole frames: seconds divided by the frame time, rounded. With a frame time of 0.02,
	/// "wait 0.5" runs 25 steps; zero or a negative time runs none.
	/// </summary>
	public static void Wait(float seconds)
	{
		int frames = (int)Math.Round(seconds / EngineHost.FrameTime);
		for (int i = 0; i < frames; i++)
			EngineHost.Step();
	}

	// The scene's objects (prefabs left out).
	static IEnumerable<GameObject> SceneObjects()
	{
		// Leaves out everything under a root named "Prefabs", so press, click, type and show never
		// touch templates.
		return EngineHost.AllObjects.Where(g => g.transform.root.name != "Prefabs");
	}

	/// <summary>
	/// Target is "Type.Method", split at the last dot. The script is the first MonoBehaviour in
	/// scene order whose class name matches. The method is the first public instance one with that
	/// name taking no argument, or one argument when one is given.
	/// </summary>
	static string Press(string target, string arg)
	{
		int dot = target.LastIndexOf('.');
		string type = target.Substring(0, dot), name = target.Substring(dot + 1);
		Component script = null;
		foreach (GameObject g in SceneObjects())
			foreach (MonoBehaviour mb in g.GetComponents<MonoBehaviour>())
				if (script == null && mb.GetType().Name == type)
					script = mb;
		if (script == null)
			return "error: no " + type + " in the scene";
		MethodInfo m = script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
			.Where(x => x.Name == name && x.GetParameters().Length == (arg == null ? 0 : 1)).FirstOrDefault();
		if (m == null)
			return "error: no public " + name + " on " + type + (arg == null ? " without" : " with one") + " argument";
		// The single argument is converted to the method's parameter type before the call.
		object[] args = arg == null ? new object[0] : new[] { Convert(arg, m.GetParameters()[0].ParameterType) };
		object r = m.Invoke(script, args);
		// A void method prints nothing; any other result is formatted by Convert(object).
		return m.ReturnType == typeof(void) ? "" : Convert(r);
	}

	/// <summary>
	/// Strings pass through. Int, float, bool and enum are parsed; enums match by member name or
	/// number. Any other type is read as the name of a scene object, returned as the GameObject or
	/// as its component of that type.
	/// </summary>
	static object Convert(string s, Type t)
	{
		if (t == typeof(string))
			return s;
		if (t == typeof(int))
			return int.Parse(s, CultureInfo.InvariantCulture);
		if (t == typeof(float))
			return float.Parse(s, CultureInfo.InvariantCulture);
		if (t == typeof(bool))
			return bool.Parse(s);
		if (t.IsEnum)
			return Enum.Parse(t, s);
		GameObject g = Find(s);
		if (g == null)
			throw new ArgumentException("no object named " + s);
		if (t == typeof(GameObject))
			return g;
		// A missing component throws, and Run turns that into an error line.
		return g.GetComponent(t) ?? throw new ArgumentException(s + " has no " + t.Name);
	}

	static string Convert(object r)
	{
		// Invariant formatting makes numbers print with a dot; null prints as the word null.
		return r == null ? "null" : r is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : r.ToString();
	}

	static GameObject Find(string name)
	{
		// Prefers an active object of that name and falls back to an inactive one, so a button on
		// a hidden panel can still be found.
		return SceneObjects().FirstOrDefault(g => g.name == name && g.activeInHierarchy) ?? SceneObjects().FirstOrDefault(g => g.name == name);
	}

	/// <summary>
	/// A Toggle on a matching object is flipped at once; only buttons go through the enabled,
	/// interactable and on-screen checks below.
	/// </summary>
	static string Click(string name)
	{
		Toggle t = SceneObjects().Where(g => g.name == name).Select(g => g.GetComponent<Toggle>()).FirstOrDefault(x => x != null);
		if (t != null)
		{
			t.isOn = !t.isOn;
			return "";
		}
		Button b = SceneObjects().Where(g => g.name == name).Select(g => g.GetComponent<Button>()).FirstOrDefault(x => x != null);
		if (b == null)
			return "error: no button named " + name;
		// Checked in this order, so a button that is both off and hidden reports as off.
		if (!b.enabled || !b.interactable)
			return "error: button " + name + " is off";
		if (!b.gameObject.activeInHierarchy)
			return "error: button " + name + " is not on screen";
		// Runs the listeners directly, with no pointer event.
		b.onClick.Invoke();
		return "";
	}

	// Types text into the input field so named (replacing what it held).
	static string TypeText(string name, string text)
	{
		// Takes the first object of that name that has an InputField; with no text given, the
		// field is emptied.
		InputField f = SceneObjects().Where(g => g.name == name).Select(g => g.GetComponent<InputField>()).FirstOrDefault(x => x != null);
		if (f == null)
			return "error: no input field named " + name;
		f.text = text;
		return "";
	}

	/// <summary>
	/// Rejoins the last two words and splits them again, so "touch 540 960" gives finger (540, 960)
	/// and any words after y are ignored. Both touch and mouse are set, so scripts that read either
	/// one see it.
	/// </summary>
	static string Touch(string[] w, TouchPhase phase, bool down)
	{
		string[] p = (w[1] + " " + w[2]).Split(' ');
		finger = new Vector2(float.Parse(p[0], CultureInfo.InvariantCulture), float.Parse(p[1], CultureInfo.InvariantCulture));
		Input.SetTouch(finger, phase);
		Input.SetMouse(finger, down);
		return "";
	}

	/// <summary>
	/// Matches names that contain panel, popup or menu anywhere, that start with buymore, or that
	/// are exactly ingame, campaignmap or result, in any case.
	/// </summary>
	static readonly Regex panelName = new Regex("panel|popup|menu|^ingame$|^campaignmap$|^buymore|^result$", RegexOptions.IgnoreCase);

	/// <summary>
	/// Holders only: the name must not contain "Button", the root must be Canvas and the object not
	/// the root itself, and it must have no AudioSource, Text or Button. "MenuMusic" matches "menu"
	/// but has an AudioSource, so it is left out.
	/// </summary>
	static bool IsPanel(GameObject g)
	{
		return panelName.IsMatch(g.name) && !g.name.Contains("Button") && g.transform.root.name == "Canvas" && g.transform.parent != null
			&& g.GetComponent<AudioSource>() == null && g.GetComponent<Text>() == null && g.GetComponent<Button>() == null;
	}

	// The active panels, then every non-empty text on an active object.
	public static string Show()
	{
		var sb = new StringBuilder();
		// One snapshot of the active objects in scene order; panels and texts are both listed in
		// that order.
		List<GameObject> live = SceneObjects().Where(g => g.activeInHierarchy).ToList();
		sb.Append("Panels: ").AppendLine(string.Join(", ", live.Where(IsPanel).Select(g => g.name)));
		// Texts inside an unnamed part (named "Parent.index") are shown under the part's named ancestor, one line each.
		var lines = new List<KeyValuePair<string, List<string>>>();
		foreach (GameObject g in live)
		{
			Text t = g.GetComponent<Text>();
			if (t == null || string.IsNullOrEmpty(t.text))
				continue;
			Transform owner = g.transform;
			// Climbs while the name holds a dot, stopping at the root.
			while (owner.name.Contains(".") && owner.parent != null)
				owner = owner.parent;
			string name = owner.name.Replace("(Clone)", "");
			// Only consecutive texts with the same owner share a line, joined by " | "; an owner
			// that comes up again later gets a second line.
			if (lines.Count == 0 || lines[lines.Count - 1].Key != name)
				lines.Add(new KeyValuePair<string, List<string>>(name, new List<string>()));
			lines[lines.Count - 1].Value.Add(t.text.Replace("\n", " / "));
		}
		foreach (KeyValuePair<string, List<string>> l in lines)
			sb.Append(l.Key).Append(": ").AppendLine(string.Join(" | ", l.Value));
		// A scene without UI (the prototype): the sprites in the camera's view, by name.
		Camera cam = Camera.main;
		// Sprites are listed only when no Canvas is active and a main camera exists.
		if (!live.Any(g => g.name == "Canvas") && cam != null)
		{
			// Half-extents of the orthographic view: size 5 on the 1080x1920 screen gives h = 5
			// and w = 5 * 1080 / 1920 = 2.8125.
			float h = cam.orthographicSize, w = h * Screen.width / Screen.height;
			Vector3 c = cam.transform.position;
			// A sprite counts when its centre lies within those half-extents of the camera.
			// Repeated names collapse to a count, such as "Chicken x3".
			IEnumerable<string> seen = live.Where(g => g.GetComponent<SpriteRenderer>() != null
				&& Math.Abs(g.transform.position.x - c.x) <= w && Math.Abs(g.transform.position.y - c.y) <= h)
				.GroupBy(g => g.name.Replace("(Clone)", ""))
				.Select(x => x.Key + (x.Count() > 1 ? " x" + x.Count() : ""));
			sb.Append("On screen: ").AppendLine(string.Join(", ", seen));
		}
		// Drops the newline left after the last line.
		return sb.ToString().TrimEnd();
	}

	public static string Prefs()
	{
		// Ordinal key order keeps the listing stable from run to run; each value is formatted with
		// Convert(object).
		return string.Join("\n", PlayerPrefs.All().OrderBy(kv => kv.Key, StringComparer.Ordinal).Select(kv => kv.Key + " = " + Convert(kv.Value)));
	}

	/// <summary>
	/// Searches every type in the game's assembly, found through Done_GameController, for a static
	/// method whose MenuItem path equals the text. It calls the first match with no arguments.
	/// </summary>
	static string Menu(string path)
	{
		foreach (Type t in typeof(Done_GameController).Assembly.GetTypes())
			foreach (MethodInfo m in t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			{
				UnityEditor.MenuItem item = m.GetCustomAttribute<UnityEditor.MenuItem>();
				if (item != null && item.menuItem == path)
				{
					m.Invoke(null, null);
					return "";
				}
			}
		return "error: no menu item " + path;
	}
}
