// Stand-in for Unity's application services (UnityEngine is not available here): Application,
// PlayerPrefs, Input, Resources, LayerMask and Screen, plus Player, the small host class with which
// the example and the tests play Unity's part. The project's own code never uses Player.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Player
	{
		static Dictionary<string, Action> scenes = new Dictionary<string, Action>();

		// Builds a scene in code; Awake and OnEnable run once it is all built, as when Unity loads one.
		public static void Load(Action build)
		{
			List<Component> pending = Engine.pendingAwake = new List<Component>();
			try
			{
				build();
			}finally
			{
				Engine.pendingAwake = null;
			}
			foreach(Component c in pending)
				Engine.Wake(c);
		}

		// The scene that Application.LoadLevel(name) builds.
		public static void RegisterScene(string name, Action build) { scenes[name] = build; }

		internal static void LoadScene(string name)
		{
			Action build;
			if(!scenes.TryGetValue(name, out build))
				throw new ArgumentException("Scene '" + name + "' is not registered with the player");
			foreach(GameObject go in Engine.Live())
				if(go.transform.parent == null)
					Engine.DestroyNow(go);
			Load(build);
		}

		// An object that is not in the scene, like a prefab asset: it is only instantiated.
		public static GameObject Prefab(string name)
		{
			GameObject go = new GameObject(name);
			go.asset = true;
			return go;
		}

		public static Material Material(string name) { return new Material { name = name }; }

		public static Collision Hit(GameObject other, Vector3 relativeVelocity)
		{
			return new Collision { gameObject = other, relativeVelocity = relativeVelocity };
		}

		// One frame of dt seconds of real time.
		public static void Step(float dt = 0.02f) { Engine.Step(dt); }

		public static void Run(float seconds, float dt = 0.02f)
		{
			for(float t = 0f; t < seconds - 1e-4f; t += dt)
				Engine.Step(dt);
		}

		// The key is down during the next frame.
		public static void Press(KeyCode key) { Input.keys.Add(key); }

		// Destroys every object and puts time, input and prefs back to a fresh start.
		public static void Reset()
		{
			foreach(GameObject go in Engine.objects.ToArray())
				if(go.transform.parent == null)
					Engine.DestroyNow(go);
			Engine.objects.Clear();
			Engine.coroutines.Clear();
			Engine.invokes.Clear();
			Engine.doomed.Clear();
			Engine.frame = 0;
			Engine.sceneToLoad = null;
			Engine.fixedTime = 0f;
			Time.time = 0f;
			Time.deltaTime = 0f;
			Time.timeScale = 1f;
			Input.keys.Clear();
			PlayerPrefs.values = null;
			File.Delete(PlayerPrefs.FilePath);
		}
	}

	public static class Application
	{
		public static bool isMobilePlatform { get { return false; } }

		// A folder on this machine; the environment variable moves it.
		public static string persistentDataPath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH")
					?? Path.Combine(Path.GetTempPath(), "unity-standin-data");
				Directory.CreateDirectory(path);
				return path;
			}
		}

		// As in Unity, the level is loaded at the end of the frame.
		public static void LoadLevel(string name) { Engine.sceneToLoad = name; }
	}

	// Kept in memory and saved to a file under persistentDataPath.
	public static class PlayerPrefs
	{
		internal static Dictionary<string, string> values;
		internal static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

		static Dictionary<string, string> Values
		{
			get
			{
				if(values == null)
				{
					values = new Dictionary<string, string>();
					if(File.Exists(FilePath))
						foreach(string line in File.ReadAllLines(FilePath))
						{
							int tab = line.IndexOf('\t');
							if(tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1);
						}
				}
				return values;
			}
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue)
		{
			string v;
			return Values.TryGetValue(key, out v) ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
		}
		public static void SetInt(string key, int value) { Values[key] = value.ToString(CultureInfo.InvariantCulture); }


		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach(KeyValuePair<string, string> kv in Values)
				lines.Add(kv.Key + "\t" + kv.Value);
			File.WriteAllLines(FilePath, lines);
		}
	}

	public enum KeyCode { Backspace, Return, PageUp, Alpha6, Alpha7 }

	public static class Input
	{
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
	}

	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
	}

	// Layers come from the project's layer settings, ProjectSettings/TagManager.asset.
	public static class LayerMask
	{
		static List<string> layers;

		public static int NameToLayer(string layerName)
		{
			if(layers == null)
			{
				layers = new List<string>();
				bool inLayers = false;
				foreach(string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "ProjectSettings", "TagManager.asset")))
				{
					string t = line.Trim();
					if(!t.StartsWith("-")) inLayers = t == "layers:";
					else if(inLayers) layers.Add(t.Substring(1).Trim());
				}
			}
			return layerName == "" ? -1 : layers.IndexOf(layerName);
		}
	}

	// Loads from the project's Resources folder; an asset is loaded once and then shared.
	public static class Resources
	{
		static Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			Object o;
			if(loaded.TryGetValue(path, out o)) return o;
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
			string file = Directory.Exists(dir) ? Array.Find(Directory.GetFiles(dir), f => Path.GetFileNameWithoutExtension(f) == Path.GetFileName(path)) : null;
			if(file == null) return null;
			Dictionary<string, string> fields = new Dictionary<string, string>();
			foreach(string line in File.ReadAllLines(file))
			{
				int colon = line.IndexOf(':');
				if(colon > 0) fields[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
			}
			if(fields.ContainsKey("PhysicMaterial"))
				o = new PhysicMaterial { name = fields["m_Name"] };
			return loaded[path] = o;
		}
	}
}
