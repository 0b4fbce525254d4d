// Stand-in for the Unity player's loop and its static services (Time, Input, Screen, Application,
// Debug). Engine is the host's part, which Unity itself has not: it holds the scene and runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine {
		internal class Coroutine {
			public MonoBehaviour owner;
			public IEnumerator routine;
			public double resumeAt;
		}

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static double time;
		static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

		/// <summary>
		/// One frame: Start, Update, due coroutines and LateUpdate for the enabled behaviours on
		/// objects active in the hierarchy.
		/// </summary>
		public static void Step (float deltaTime) {
			Time.deltaTime = deltaTime;
			time += deltaTime;
			keysDown = pressed;
			pressed = new HashSet<KeyCode>();
			foreach (MonoBehaviour b in Live()) {
				if (!b.started && IsLive(b)) {
					b.started = true;
					b.Send("Start");
				}
			}
			foreach (MonoBehaviour b in Live()) {
				if (IsLive(b)) b.Send("Update");
			}
			foreach (Coroutine c in coroutines.Where(c => c.resumeAt <= time).ToArray()) {
				if (coroutines.Remove(c)) Resume(c);
			}
			foreach (MonoBehaviour b in Live()) {
				if (IsLive(b)) b.Send("LateUpdate");
			}
			keysDown.Clear();
		}

		/// <summary>
		/// Input.GetKeyDown(key) is true during the next Step only.
		/// </summary>
		public static void PressKey (KeyCode key) {
			pressed.Add(key);
		}

		/// <summary>
		/// Drops every object and coroutine and resets game time: a new, empty scene.
		/// </summary>
		public static void Clear () {
			objects.Clear();
			coroutines.Clear();
			time = 0;
			pressed.Clear();
		}

		static MonoBehaviour[] Live () {
			return objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
		}

		static bool IsLive (MonoBehaviour b) {
			return b.enabled && b.gameObject.activeInHierarchy;
		}

		/// <summary>
		/// Runs a coroutine to its next yield, a WaitForSeconds that puts it off by that much game time.
		/// </summary>
		internal static void Resume (Coroutine c) {
			if (!c.routine.MoveNext()) return;
			c.resumeAt = time + ((WaitForSeconds)c.routine.Current).seconds;
			coroutines.Add(c);
		}
	}

	public static class Time {
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode {
		Escape
	}

	public static class Input {
		public static bool GetKeyDown (KeyCode key) {
			return Engine.keysDown.Contains(key);
		}
	}

	public static class Screen {
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 720;

		public static void SetResolution (int width, int height, bool fullscreen) {
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Application {
		public static void OpenURL (string url) {
			Console.WriteLine("Application.OpenURL: " + url);
		}

		public static void Quit () {
			Console.WriteLine("Application.Quit");
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}
}
