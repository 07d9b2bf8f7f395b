using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the host's scenes and typed commands, and gives back what they printed.
/// </summary>
public abstract class GameTest {
	StringWriter output = new StringWriter();
	
	protected GameTest() {
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		GameScript.score = 0;
		GameScript.health = 100;
	}
	
	protected string Start(string scene) {
		output.GetStringBuilder().Clear();
		Host.Load(scene);
		return output.ToString();
	}
	
	protected string Run(params string[] commands) {
		output.GetStringBuilder().Clear();
		foreach (string command in commands)
			Host.Run(command);
		return output.ToString();
	}
	
	protected static GameObject Named(string name) {
		return Engine.objects.FirstOrDefault(o => o.name == name);
	}
	
	protected static string Text(string name) {
		return Named(name).GetComponent<Text>().text;
	}
}
