// Stand-in for the Unity player's services: Application, PlayerPrefs (saved to a file), Resources (views read from text files), Screen, Input and the on-screen keyboard.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	public enum SystemLanguage { English, Portuguese, Spanish, French, German, Unknown }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static int loadedLevel { get; internal set; } = -1;
		public static void LoadLevel(string name) { Engine.LoadLevel(name); }
		/// <summary>
		/// Only logs the address; no browser is opened as in Unity.
		/// </summary>
		public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }

		public static SystemLanguage systemLanguage
		{
			get
			{
				// Only four languages are told apart from English. Every other culture, including
				// one Unity would report as Unknown, comes back as English.
				switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
				{
					case "pt": return SystemLanguage.Portuguese;
					case "es": return SystemLanguage.Spanish;
					case "fr": return SystemLanguage.French;
					case "de": return SystemLanguage.German;
					default: return SystemLanguage.English;
				}
			}
		}

		static NetworkReachability? sReachabilityForTests;

		public static void SetReachabilityForTests(NetworkReachability? reachability) { sReachabilityForTests = reachability; }

		public static NetworkReachability internetReachability
		{
			get
			{
				return sReachabilityForTests ?? (System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable()
					? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable);
			}
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Preferences live in a text file, one key and its escaped value a line, rather than the
		/// platform store Unity uses. Nothing is written until Save is called, while Unity also
		/// saves on quit.
		/// </summary>
		static string sPath = Environment.GetEnvironmentVariable("ZOMBIESLAYER_PREFS") ?? "zombieslayer.prefs";
		static Dictionary<string, string> sValues;

		public static string FilePath { get { return sPath; } set { sPath = value; sValues = null; } }

		static Dictionary<string, string> Values
		{
			get
			{
				if (sValues == null)
				{
					sValues = new Dictionary<string, string>();
					if (File.Exists(sPath))
						foreach (string line in File.ReadAllLines(sPath))
						{
							int tab = line.IndexOf('\t');
							if (tab > 0) sValues[line.Substring(0, tab)] = Unescape(line.Substring(tab + 1));
						}
				}
				return sValues;
			}
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\t", "\\t"); }
		static string Unescape(string s) { return s.Replace("\\t", "\t").Replace("\\n", "\n").Replace("\\\\", "\\"); }

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { Values.Remove(key); }
		public static void DeleteAll() { Values.Clear(); }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { string v; return Values.TryGetValue(key, out v) ? v : defaultValue; }
		public static int GetInt(string key) { return GetInt(key, 0); }
		/// <summary>
		/// The stored text is parsed, so a key written by SetString with non-numeric text throws a
		/// FormatException here, where Unity returns the default for a key of another type.
		/// </summary>
		public static int GetInt(string key, int defaultValue) { string v; return Values.TryGetValue(key, out v) ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue; }
		public static float GetFloat(string key) { return GetFloat(key, 0f); }
		public static float GetFloat(string key, float defaultValue) { string v; return Values.TryGetValue(key, out v) ? float.Parse(v, CultureInfo.InvariantCulture) : defaultValue; }
		public static void SetString(string key, string value) { Values[key] = value; }
		public static void SetInt(string key, int value) { Values[key] = value.ToString(CultureInfo.InvariantCulture); }
		public static void SetFloat(string key, float value) { Values[key] = value.ToString("R", CultureInfo.InvariantCulture); }
		public static void Save() { File.WriteAllLines(sPath, Values.Select(kv => kv.Key + "\t" + Escape(kv.Value))); }
	}

	public static class Resources
	{
		public static string Root = Path.Combine(AppContext.BaseDirectory, "Resources");
		static readonly Dictionary<string, GameObject> sLoaded = new Dictionary<string, GameObject>();

		public static Object Load(string path)
		{
			GameObject prefab;
			if (sLoaded.TryGetValue(path, out prefab)) return prefab;
			// Only .view text files under Root load, each as one GameObject prefab. A missing file
			// gives null, as Unity does for a missing asset.
			string file = Path.Combine(Root, path + ".view");
			if (!File.Exists(file)) return null;
			prefab = View.Read(File.ReadAllText(file), path).Single();
			sLoaded[path] = prefab;
			return prefab;
		}
		/// <summary>
		/// The type argument is ignored, so whatever view is at the path comes back even when it is
		/// not of that type; Unity returns null then.
		/// </summary>
		public static Object Load(string path, Type systemTypeInstance) { return Load(path); }
		/// <summary>
		/// Unloads nothing: the loaded views stay cached in sLoaded.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
	}

	// Reads views as Unity deserializes prefabs: serializable class fields are never null.
	// The views' format: one object a line, its children indented below it by a tab; "Name key=value ..." with the
	// keys pos, rot, scale (x,y,z), layer and active; "+Type field=value ..." adds a component and sets its public
	// fields or properties. Values: numbers, true/false, enum names, x,y,z vectors, r,g,b,a colours, "quoted text"
	// with \n, arrays split by |, @Child/Path for an object of the view (@ alone is its root), res:Path for a view.
	public static class View
	{
		public static List<GameObject> Read(string text, string source)
		{
			List<GameObject> roots = new List<GameObject>();
			List<KeyValuePair<Component, string[]>> fields = new List<KeyValuePair<Component, string[]>>();
			Dictionary<Component, GameObject> rootOf = new Dictionary<Component, GameObject>();
			Stack<KeyValuePair<int, GameObject>> stack = new Stack<KeyValuePair<int, GameObject>>();
			bool wasBuilding = Engine.sBuildingPrefab;
			Engine.sBuildingPrefab = true;
			try
			{
				foreach (string raw in text.Replace("\r", "").Split('\n'))
				{
					string trimmed = raw.Trim();
					if (trimmed.Length == 0 || trimmed.StartsWith("#")) continue;
					int depth = raw.Length - raw.TrimStart('\t').Length;
					string[] tokens = Tokenize(trimmed);
					while (stack.Count > 0 && stack.Peek().Key >= depth) stack.Pop();
					if (tokens[0].StartsWith("+"))
					{
						GameObject owner = stack.Peek().Value;
						Type type = FindType(tokens[0].Substring(1), source);
						Component c = owner.GetComponent(type) ?? owner.AddComponent(type);
						foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public))
							if (field.GetValue(c) == null && field.FieldType.IsDefined(typeof(SerializableAttribute), false) && field.FieldType.GetConstructor(Type.EmptyTypes) != null)
								field.SetValue(c, Activator.CreateInstance(field.FieldType));
						fields.Add(new KeyValuePair<Component, string[]>(c, tokens.Skip(1).ToArray()));
						rootOf[c] = roots[roots.Count - 1];
						continue;
					}
					GameObject go = new GameObject(tokens[0]);
					if (stack.Count > 0) go.transform.parent = stack.Peek().Value.transform; else roots.Add(go);
					foreach (string pair in tokens.Skip(1))
					{
						string key = pair.Substring(0, pair.IndexOf('=')), value = pair.Substring(pair.IndexOf('=') + 1);
						if (key == "pos") go.transform.localPosition = (Vector3)Parse(typeof(Vector3), value, null);
						else if (key == "rot") go.transform.localEulerAngles = (Vector3)Parse(typeof(Vector3), value, null);
						else if (key == "scale") go.transform.localScale = (Vector3)Parse(typeof(Vector3), value, null);
						else if (key == "layer") go.layer = char.IsDigit(value[0]) ? int.Parse(value) : LayerMask.NameToLayer(value);
						else if (key == "active") go.mActiveSelf = bool.Parse(value);
						else if (key == "tag") go.tag = value;
						else throw new FormatException(source + ": unknown key " + key);
					}
					stack.Push(new KeyValuePair<int, GameObject>(depth, go));
				}
				foreach (KeyValuePair<Component, string[]> entry in fields)
					foreach (string pair in entry.Value)
					{
						string key = pair.Substring(0, pair.IndexOf('=')), value = pair.Substring(pair.IndexOf('=') + 1);
						Type type = entry.Key.GetType();
						FieldInfo field = type.GetField(key, BindingFlags.Instance | BindingFlags.Public);
						PropertyInfo property = field == null ? type.GetProperty(key, BindingFlags.Instance | BindingFlags.Public) : null;
						if (field == null && property == null) throw new FormatException(source + ": " + type.Name + " has no field " + key);
						object parsed = Parse(field != null ? field.FieldType : property.PropertyType, value, rootOf[entry.Key]);
						if (field != null) field.SetValue(entry.Key, parsed); else property.SetValue(entry.Key, parsed);
					}
			}
			finally
			{
				Engine.sBuildingPrefab = wasBuilding;
			}
			return roots;
		}

		static string[] Tokenize(string line)
		{
			List<string> tokens = new List<string>();
			StringBuilder current = new StringBuilder();
			bool quoted = false;
			for (int i = 0; i < line.Length; i++)
			{
				char ch = line[i];
				if (ch == '"') quoted = !quoted;
				else if (ch == '\\' && quoted && i + 1 < line.Length) current.Append(line[++i] == 'n' ? '\n' : line[i]);
				else if (ch == ' ' && !quoted) { if (current.Length > 0) tokens.Add(current.ToString()); current.Clear(); }
				else current.Append(ch);
			}
			if (current.Length > 0) tokens.Add(current.ToString());
			return tokens.ToArray();
		}

		static Type FindType(string name, string source)
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type type = assembly.GetType(name) ?? assembly.GetType("UnityEngine." + name);
				if (type != null) return type;
			}
			throw new FormatException(source + ": unknown component " + name);
		}

		static float F(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }

		static object Parse(Type type, string value, GameObject root)
		{
			if (type.IsArray)
			{
				string[] parts = value.Length == 0 ? new string[0] : value.Split('|');
				Array array = Array.CreateInstance(type.GetElementType(), parts.Length);
				for (int i = 0; i < parts.Length; i++) array.SetValue(Parse(type.GetElementType(), parts[i], root), i);
				return array;
			}
			if (value.StartsWith("@"))
			{
				Transform t = value.Length == 1 ? root.transform : root.transform.Find(value.Substring(1));
				if (t == null) throw new FormatException("no object " + value + " in " + root.name);
				if (type == typeof(GameObject)) return t.gameObject;
				return t.gameObject.GetComponent(type);
			}
			if (value.StartsWith("res:")) return Resources.Load(value.Substring(4));
			if (type == typeof(string)) return value;
			if (type == typeof(int)) return int.Parse(value, CultureInfo.InvariantCulture);
			if (type == typeof(float)) return F(value);
			if (type == typeof(double)) return double.Parse(value, CultureInfo.InvariantCulture);
			if (type == typeof(bool)) return bool.Parse(value);
			if (type.IsEnum) return Enum.Parse(type, value);
			float[] n = value.Split(',').Select(F).ToArray();
			if (type == typeof(Vector3)) return new Vector3(n[0], n[1], n.Length > 2 ? n[2] : 0f);
			if (type == typeof(Vector2)) return new Vector2(n[0], n[1]);
			if (type == typeof(Color)) return new Color(n[0], n[1], n[2], n.Length > 3 ? n[3] : 1f);
			throw new FormatException("cannot read a " + type.Name + " from " + value);
		}
	}

	public static class LayerMask
	{
		static readonly string[] NAMES = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "", "", "", "GUI" };
		public static int NameToLayer(string layerName) { return Array.IndexOf(NAMES, layerName); }
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed, writable size rather than the device's real screen as in Unity.
		/// </summary>
		public static int width = 640;
		public static int height = 960;
	}

	public static class Input
	{
		static bool sHeld, sWasHeld, sDown, sUp;
		public static Vector3 mousePosition { get; private set; }

		public static void SetMouse(Vector3 position, bool held)
		{
			mousePosition = position;
			sHeld = held;
		}

		internal static void BeginFrame()
		{
			sDown = sHeld && !sWasHeld;
			sUp = !sHeld && sWasHeld;
			sWasHeld = sHeld;
		}

		/// <summary>
		/// Only button 0 is modelled. Buttons 1 and 2 always read false, unlike Unity's right and
		/// middle mouse buttons.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && sHeld; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && sDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && sUp; }
	}

	public enum TouchScreenKeyboardType { Default, ASCIICapable, NumbersAndPunctuation, URL, NumberPad, PhonePad, NamePhonePad, EmailAddress }

	public class TouchScreenKeyboard
	{
		public static bool autorotateToPortrait, autorotateToPortraitUpsideDown, autorotateToLandscapeLeft, autorotateToLandscapeRight;
		public static TouchScreenKeyboard Current { get; private set; }
		public string text;
		public bool done;
		public bool active = true;

		public static TouchScreenKeyboard Open(string text) { return Open(text, TouchScreenKeyboardType.Default); }
		/// <summary>
		/// The keyboard type is ignored, and the text changes only when Type is called.
		/// </summary>
		public static TouchScreenKeyboard Open(string text, TouchScreenKeyboardType keyboardType)
		{
			Current = new TouchScreenKeyboard { text = text };
			return Current;
		}

		public static void Type(string text)
		{
			Current.text = text;
			Current.done = true;
			Current.active = false;
			Current = null;
		}
	}
}
