// Stand-in for the Unity engine's player loop: the live scene, prefabs, and a clock that only the
// host moves. Each frame runs the due Starts, then the invokes, coroutines and delayed Destroys.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public const long FrameMs = 20;
		public static long now;
		public static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<MonoBehaviour> starting = new List<MonoBehaviour>();
		static readonly List<(long due, GameObject owner, Action run)> timers = new List<(long, GameObject, Action)>();

		// A template that Instantiate copies; like a Unity asset, it is not in the scene.
		public static GameObject Prefab(string name, string tag) {
			return new GameObject(name, false) { tag = tag };
		}
		// Unloads the scene: its objects go and their coroutines and invokes stop.
		public static void Clear() {
			scene.Clear();
			starting.Clear();
			timers.Clear();
		}
		// Runs a frame now, then frames every FrameMs until the clock has moved by seconds.
		public static void Advance(float seconds) {
			long end = now + Ms(seconds);
			Frame();
			while (now < end) {
				now = Math.Min(now + FrameMs, end);
				Frame();
			}
		}
		internal static long Ms(float seconds) {
			return (long)Math.Round(seconds * 1000.0);
		}
		internal static void At(long due, GameObject owner, Action run) {
			timers.Add((due, owner, run));
		}
		static void Frame() {
			List<MonoBehaviour> start = starting.ToList();
			starting.Clear();
			foreach (MonoBehaviour behaviour in start.Where(b => scene.Contains(b.gameObject)))
				behaviour.GetType().GetMethod("Start", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
			var due = timers.Where(t => t.due <= now).OrderBy(t => t.due).ToList();
			timers.RemoveAll(t => t.due <= now);
			foreach (var timer in due)
				if (timer.owner == null || scene.Contains(timer.owner)) timer.run();
		}
	}
}
