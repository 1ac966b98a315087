// Stand-in for the Unity engine: values, settings and the components that src/ calls. What an
// engine would show or play is recorded, so that the host and the tests can see it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) {
			this.x = x; this.y = y; this.z = z;
		}
	}

	public struct Quaternion {
		public static Quaternion identity => new Quaternion();
	}

	public static class Random {
		static readonly System.Random source = new System.Random();
		public static int Range(int min, int max) {
			return source.Next(min, max);
		}
	}

	// Ints in memory, read from a small file on first use and written to it on Save.
	public static class PlayerPrefs {
		static Dictionary<string, int> values;
		static string file => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";
		static Dictionary<string, int> Values {
			get {
				if (values != null) return values;
				values = new Dictionary<string, int>();
				if (File.Exists(file))
					foreach (string[] pair in File.ReadAllLines(file).Select(l => l.Split('=')))
						values[pair[0]] = int.Parse(pair[1]);
				return values;
			}
		}
		public static int GetInt(string key) {
			return Values.TryGetValue(key, out int value) ? value : 0;
		}
		public static void SetInt(string key, int value) {
			Values[key] = value;
		}
		public static bool HasKey(string key) {
			return Values.ContainsKey(key);
		}
		public static void Save() {
			File.WriteAllLines(file, Values.Select(pair => pair.Key + "=" + pair.Value));
		}
		public static void DeleteAll() {
			values = new Dictionary<string, int>();
		}
	}

	// Opens no browser and loads nothing: records what was asked, for the host to act on.
	public static class Application {
		public static string openedURL;
		public static string levelName;
		public static int? levelIndex;
		public static bool quitting;
		public static void OpenURL(string url) {
			openedURL = url;
		}
		public static void LoadLevel(string name) {
			levelName = name;
		}
		public static void LoadLevel(int index) {
			levelIndex = index;
		}
		public static void Quit() {
			quitting = true;
		}
	}

	public class Animator : Component {
		public string lastTrigger;
		public void SetTrigger(string name) {
			lastTrigger = name;
		}
	}

	public class AudioSource : Component {
		public bool isPlaying;
		public void Play() {
			isPlaying = true;
		}
	}

	public class Sprite : Object {}

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}

	public class Image : Component {
		public Sprite sprite;
	}
}
