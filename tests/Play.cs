using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is one static host, as Unity is: the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts the example afresh at level 0 and reads what leaves the phone.</summary>
public abstract class Play
{
	protected readonly StringWriter output = new StringWriter();

	protected Play()
	{
		Console.SetOut(output);
		Example.Start();
	}

	/// <summary>Typed lines, as the example takes them; returns what leaves the phone meanwhile.</summary>
	protected string Type(params string[] lines)
	{
		output.GetStringBuilder().Clear();
		foreach (string line in lines)
			Example.Type(line);
		return output.ToString();
	}

	/// <summary>The line of what the screen shows that starts with these words.</summary>
	protected static string Line(string start)
	{
		foreach (string line in Example.Show().Split('\n'))
			if (line.StartsWith(start))
				return line;
		return null;
	}

	/// <summary>Starts afresh with these prefs saved, as an earlier run leaves them.</summary>
	protected void Restart(params (string key, int value)[] prefs)
	{
		Example.Start();
		foreach (var pref in prefs)
			PlayerPrefs.SetInt(pref.key, pref.value);
		Application.LoadLevel(0);
		Type("");
	}
}
