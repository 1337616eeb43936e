// The host: stands in for the Unity player on a phone. It registers the scenes' root objects (Scenes/*.view),
// loads Logo, runs the frames and reads typed commands from standard input.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Builds every scene named in Enums.Scene except TOTAL from its Scenes/NAME.view file under
	/// the program's base directory and registers it with Engine under that name. A missing file
	/// makes File.ReadAllText throw, so startup stops before any scene loads.
	/// </summary>
	public static void RegisterScenes()
	{
		foreach (string scene in Enum.GetNames(typeof(Enums.Scene)).Where(name => name != "TOTAL"))
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Scenes", scene + ".view");
			Engine.RegisterScene(scene, View.Read(File.ReadAllText(file), file));
		}
	}

	/// <summary>
	/// Scenes must be registered before LoadLevel can find Logo by name. The one Engine.Frame
	/// afterwards advances the loaded scene by one frame time before the first command is read.
	/// </summary>
	public static void Start()
	{
		RegisterScenes();
		Application.LoadLevel(Enums.Scene.Logo.ToString());
		Engine.Frame(Engine.FRAME_TIME);
	}

	public static int Main(string[] args)
	{
		// --prefs PATH points PlayerPrefs at another file. It is set before Start, so the first
		// scene already runs with it.
		if (args.Length > 1 && args[0] == "--prefs") PlayerPrefs.FilePath = args[1];
		Start();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Splitting into at most two words keeps the verb apart and leaves the rest of the
			// line whole, so "type two words" gives verb type and argument "two words".
			string[] words = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			// Both the end of input and a quit line leave the loop and shut the engine down
			// through Engine.Quit.
			if (words[0] == "quit") break;
			try
			{
				Console.Write(Command(words[0], words.Length > 1 ? words[1] : ""));
			}
			catch (Exception e)
			{
				// A failing command prints only an ERROR line, and the loop goes on. For a
				// TargetInvocationException the wrapped inner exception is reported instead, so
				// the message names the actual failure.
				Exception inner = e is System.Reflection.TargetInvocationException ? e.InnerException : e;
				Console.WriteLine("ERROR: " + inner.GetType().Name + ": " + inner.Message);
			}
		}
		Engine.Quit();
		return 0;
	}

	/// <summary>
	/// Parses with the invariant culture, so a number such as 1.5 reads the same whatever the
	/// machine's locale.
	/// </summary>
	static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

	/// <summary>
	/// Runs one typed command and returns the text to print, empty when there is nothing to say.
	/// Missing or malformed numbers make F or the array indexing throw, which Main reports.
	/// </summary>
	public static string Command(string verb, string argument)
	{
		string[] a = argument.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		switch (verb)
		{
			case "press":
				// This check runs before Enum.Parse. A name that passes it but is no ButtonType
				// member makes Enum.Parse throw, and Main prints that as an ERROR line.
				if (Hidden(argument)) return argument + " is not on the screen\n";
				ButtonManager.Instance.PressedButton((Enums.ButtonType)Enum.Parse(typeof(Enums.ButtonType), argument));
				Engine.Frame(Engine.FRAME_TIME);
				return "";
			case "touch":
				// A touch is a drag of one step: press and release at the same point, two frames
				// in all.
				Drag(F(a[0]), F(a[1]), F(a[0]), F(a[1]), 1);
				return "";
			case "drag":
				// Ten steps give the press frame, nine moves ending on the end point, and the
				// release frame.
				Drag(F(a[0]), F(a[1]), F(a[2]), F(a[3]), 10);
				return "";
			case "type":
				if (TouchScreenKeyboard.Current == null) return "no keyboard is open\n";
				TouchScreenKeyboard.Type(argument);
				Engine.Frame(Engine.FRAME_TIME);
				return "";
			case "click":
				GUI.Click(argument);
				Engine.Frame(Engine.FRAME_TIME);
				return "";
			case "wait":
				Engine.Run(F(argument));
				return "";
			case "screen":
				return Screenshot();
			default:
				return "commands: press BUTTON, touch X Y, drag X1 Y1 X2 Y2, type TEXT, click LABEL, wait SECONDS, screen, quit\n";
		}
	}

	// A tap reaches only an active button, with a live collider or none, on a layer that takes input now: the top layer
	// and those below it down to the first that blocks input, and the game world below them when none blocks.
	static bool Hidden(string button)
	{
		// Layers with a camera are listed top first. Example: cameras on A, B, C from bottom to
		// top with only B blocking give [C, B, A] and blocking 1, so only C and B are searched.
		// With no blocking layer, all three are searched along with every root that is not a layer
		// camera.
		var layers = LayerManager.Layers.Where(l => l.Camera != null).Reverse().ToList();
		int blocking = layers.FindIndex(l => l.BlocksInput);
		var open = layers.Take(blocking < 0 ? layers.Count : blocking + 1).Select(l => l.Camera.gameObject).ToList();
		if (blocking < 0) open.AddRange(Engine.Roots.Where(r => !layers.Any(l => l.Camera.gameObject == r)));
		return !open.SelectMany(r => r.GetComponentsInChildren<Transform>()).Any(t => t.name == button && (t.GetComponent<Collider>() == null || t.GetComponent<Collider>().enabled));
	}

	/// <summary>
	/// Replays a touch through Input.SetMouse with one frame after each position. With steps 1 the
	/// loop does not run, so steps - 1 is never used as a zero divisor.
	/// </summary>
	static void Drag(float x1, float y1, float x2, float y2, int steps)
	{
		Input.SetMouse(new Vector3(x1, y1, 0f), true);
		Engine.Frame(Engine.FRAME_TIME);
		for (int i = 1; i < steps; i++)
		{
			// Example: from 0,0 to 90,0 in 10 steps moves to x 10, 20, up to 90, so the last move
			// already sits on the release point.
			Input.SetMouse(new Vector3(x1 + (x2 - x1) * i / (steps - 1), y1 + (y2 - y1) * i / (steps - 1), 0f), true);
			Engine.Frame(Engine.FRAME_TIME);
		}
		Input.SetMouse(new Vector3(x2, y2, 0f), false);
		Engine.Frame(Engine.FRAME_TIME);
	}

	public static string Screenshot()
	{
		StringBuilder s = new StringBuilder();
		s.AppendLine("scene " + Application.loadedLevelName + ", time " + Time.time.ToString("0.0", CultureInfo.InvariantCulture) + "s");
		// Layer cameras are collected so that their objects are not listed a second time under
		// world.
		var layerObjects = LayerManager.Layers.Where(l => l.Camera != null).Select(l => l.Camera.gameObject).ToList();
		// Layers print in LayerManager order, the reverse of the top-first order Hidden uses.
		foreach (Layer layer in LayerManager.Layers.Where(l => l.Camera != null))
		{
			s.AppendLine("layer " + layer.Name);
			Describe(s, layer.Camera.transform, layer.Camera.transform.position, 1);
		}
		Camera main = Camera.main;
		// A world root is listed only if it is active, is not a layer camera, and Shown finds
		// something in it.
		GameObject[] world = Engine.Roots.Where(r => r.activeInHierarchy && !layerObjects.Contains(r) && Shown(r.transform)).ToArray();
		if (world.Length > 0) s.AppendLine("world");
		foreach (GameObject go in world) Describe(s, go.transform, Vector3.zero, 1, main);
		foreach (AudioSource music in UnityEngine.Object.FindObjectsOfType(typeof(AudioSource)).Cast<AudioSource>().Where(m => m.isPlaying && m.loop))
			s.AppendLine("music " + music.name);
		if (GUI.Drawn.Count > 0) s.AppendLine("gui " + string.Join(" ", GUI.Drawn));
		if (TouchScreenKeyboard.Current != null) s.AppendLine("keyboard open: type a name");
		return s.ToString();
	}

	/// <summary>
	/// An object counts as shown if it has a text mesh, a sprite or a collider itself, or if any
	/// active descendant does.
	/// </summary>
	static bool Shown(Transform t)
	{
		return t.GetComponent<tk2dTextMesh>() != null || t.GetComponent<tk2dBaseSprite>() != null || t.GetComponent<Collider>() != null
			|| t.Cast<Transform>().Any(c => c.gameObject.activeInHierarchy && Shown(c));
	}

	/// <summary>
	/// Writes one line per shown object, indented two spaces per depth. Each line holds the
	/// position minus origin to two decimals, the screen point when a camera is given, the text
	/// with newlines escaped, the sprite, the playing clip and an alpha below 0.99; children follow
	/// one level deeper.
	/// </summary>
	static void Describe(StringBuilder s, Transform t, Vector3 origin, int depth, Camera camera = null)
	{
		// When a camera is given at depth 1 (world roots), the root itself is described first. A
		// layer camera is never printed, only its children.
		foreach (Transform child in camera != null && depth == 1 ? new[] { t } : t.Cast<Transform>())
		{
			if (!child.gameObject.activeInHierarchy || !Shown(child)) continue;
			Vector3 p = child.position - origin;
			// An object at z -50 or less relative to origin is left out together with everything
			// under it, because the recursion below is skipped as well.
			if (p.z <= -50f) continue;
			s.Append(new string(' ', depth * 2)).Append(child.name).Append(" at ").Append(p.x.ToString("0.00", CultureInfo.InvariantCulture))
				.Append(",").Append(p.y.ToString("0.00", CultureInfo.InvariantCulture));
			if (camera != null)
			{
				Vector3 screen = camera.WorldToScreenPoint(child.position);
				s.Append(" (screen ").Append((int)screen.x).Append(" ").Append((int)screen.y).Append(")");
			}
			tk2dTextMesh text = child.GetComponent<tk2dTextMesh>();
			if (text != null) s.Append(" text \"").Append(text.shownText.Replace("\n", "\\n")).Append("\"");
			tk2dBaseSprite sprite = child.GetComponent<tk2dBaseSprite>();
			if (sprite != null && sprite.CurrentSprite != "") s.Append(" sprite ").Append(sprite.CurrentSprite);
			tk2dAnimatedSprite anim = sprite as tk2dAnimatedSprite;
			if (anim != null && anim.playing) s.Append(" playing ").Append(anim.clipName);
			// Alpha comes from the sprite, else from the text, else white, so an object with
			// neither never prints alpha. An alpha of 0.5 prints as "alpha 0.5".
			Color color = sprite != null ? sprite.color : text != null ? text.color : Color.white;
			if (color.a < 0.99f) s.Append(" alpha ").Append(color.a.ToString("0.0", CultureInfo.InvariantCulture));
			s.AppendLine();
			Describe(s, child, origin, depth + 1, camera);
		}
	}
}
