// Stand-in for the Unity engine: time, input, saved prefs and the phone's services. What leaves the
// phone prints one line on standard output.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>Left as it is by a level load.</summary>
		public static float timeScale = 1;
		/// <summary>The frame's length times timeScale.</summary>
		public static float deltaTime { get; internal set; }
	}

	public static class Input
	{
		public static bool GetKey(KeyCode key)
		{
			return Engine.Held(key, false);
		}

		/// <summary>True only on the frame the key went down.</summary>
		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.Held(key, true);
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		/// <summary>The stand-in keeps prefs in memory for the run: nothing to write.</summary>
		public static void Save()
		{
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>At the end of the frame the scene is emptied and that level built.</summary>
		public static void LoadLevel(int index)
		{
			Engine.pendingLevel = index;
		}

		public static void Quit()
		{
			foreach (MonoBehaviour script in Engine.Scripts())
				Engine.Send(script, "OnApplicationQuit");
			Engine.quit = true;
			Console.WriteLine("Application.Quit");
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("Application.OpenURL: " + url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine("Debug.Log: " + message);
		}
	}

	public static class Handheld
	{
		public static void Vibrate()
		{
			Console.WriteLine("Handheld.Vibrate");
		}
	}

	public class Animation : Behaviour
	{
		/// <summary>The engine's side: the clip last crossfaded to, or null.</summary>
		public string playing { get; private set; }

		public void CrossFade(string animation, float fadeLength)
		{
			playing = animation;
		}
	}

	/// <summary>An animator: a parameter that changes, and so moves what the screen shows, prints a line.</summary>
	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> integers = new Dictionary<string, int>();

		public void SetInteger(string name, int value)
		{
			if (GetInteger(name) != value)
				Console.WriteLine("Animator " + gameObject.name + ": " + name + " " + value);
			integers[name] = value;
		}

		public int GetInteger(string name)
		{
			int value;
			return integers.TryGetValue(name, out value) ? value : 0;
		}
	}

	/// <summary>A sound source: playing, and muting or unmuting while it plays, print a line.</summary>
	public class AudioSource : Behaviour
	{
		bool muted, playing;

		public bool mute
		{
			get { return muted; }
			set
			{
				bool changed = muted != value;
				muted = value;
				if (playing && changed)
					Sound();
			}
		}

		public void Play()
		{
			playing = true;
			Sound();
		}

		void Sound()
		{
			Console.WriteLine("Sound: " + gameObject.name + (muted ? " muted" : ""));
		}
	}

	/// <summary>There is no Android here: a call prints its class, method and arguments.</summary>
	public class AndroidJavaObject
	{
		readonly string className;

		public AndroidJavaObject(string className)
		{
			this.className = className;
		}

		public void Call(string methodName, params object[] args)
		{
			Console.WriteLine("Android: " + className + "." + methodName + "(" + string.Join(", ", args).Replace("\n", "\\n") + ")");
		}

		/// <summary>A static method that hands back an object of its class.</summary>
		public T CallStatic<T>(string methodName, params object[] args) where T : AndroidJavaObject
		{
			Call(methodName, args);
			return (T)new AndroidJavaObject(className);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}
}
