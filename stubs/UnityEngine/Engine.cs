// Stand-in for the Unity engine, the host program of the game's scripts: the engine's own side,
// which no script calls. It holds the scene, builds a level, runs frames and presses keys.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The code that builds level N, as its scene would.</summary>
		public static Action<int> build;
		/// <summary>Set once Application.Quit has run.</summary>
		public static bool quit;

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static double clock;
		internal static int pendingLevel = -1;
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> heldBefore = new HashSet<KeyCode>();

		/// <summary>For tests: an empty scene, no prefs, time scale 1, no key held.</summary>
		public static void Reset()
		{
			scene.Clear();
			PlayerPrefs.ints.Clear();
			Time.timeScale = 1;
			clock = 0;
			held.Clear();
			heldBefore.Clear();
			pendingLevel = -1;
			quit = false;
		}

		public static void Hold(KeyCode key)
		{
			held.Add(key);
		}

		public static void Release(KeyCode key)
		{
			held.Remove(key);
		}

		internal static bool Held(KeyCode key, bool justDown)
		{
			return held.Contains(key) && !(justDown && heldBefore.Contains(key));
		}

		/// <summary>One frame of the given length in real seconds.</summary>
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			clock += Time.deltaTime;
			foreach (MonoBehaviour script in Scripts())
				if (script.gameObject.activeSelf && !script.awoken)
				{
					script.awoken = true;
					Send(script, "Awake");
					if (script.enabled)
						Send(script, "OnEnable");
				}
			// Start before a script's first Update, then Update, for enabled scripts of active objects.
			foreach (string message in new[] { "Start", "Update" })
				foreach (MonoBehaviour script in Scripts())
					if (script.gameObject.activeSelf && script.enabled && script.awoken && script.started == (message == "Update"))
					{
						script.started = true;
						Send(script, message);
					}
			foreach (MonoBehaviour script in Scripts())
				script.RunInvokes();
			heldBefore.Clear();
			heldBefore.UnionWith(held);
			if (pendingLevel >= 0)
			{
				Application.loadedLevel = pendingLevel;
				pendingLevel = -1;
				scene.Clear();
				build(Application.loadedLevel);
				Console.WriteLine("Level " + Application.loadedLevel + " loaded");
			}
		}

		/// <summary>The scripts of the scene as it is now.</summary>
		internal static MonoBehaviour[] Scripts()
		{
			return scene.SelectMany(obj => obj.components.OfType<MonoBehaviour>()).ToArray();
		}

		/// <summary>Calls a script's message, private or public, if it has one; an exception is logged, as Unity does.</summary>
		internal static void Send(object script, string message)
		{
			MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				if (method != null)
					method.Invoke(script, null);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine("Exception in " + script.GetType().Name + "." + message + ": " + e.InnerException.Message);
			}
		}

		/// <summary>An object outside the scene, as a prefab is, to be instantiated.</summary>
		public static GameObject Prefab(string name)
		{
			GameObject prefab = new GameObject(name);
			scene.Remove(prefab);
			return prefab;
		}
	}
}
