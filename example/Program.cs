// The host: does the engine player's part. It builds the scenes as the engine would from their assets,
// runs frames, reads a line at a time from standard input and prints the screen after each line.
using System;
using System.Globalization;
using System.Linq;
using MIVEFEN.ExtendedInput.Navigation;
using TMPro;
using UnityEngine;

public static class Program
{
	public static void Main()
	{
		// Sets the invariant culture as the default, so numbers that Print formats use a dot
		// whatever the machine's locale.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		PlayerPrefs.UseFile("playerprefs.txt");
		Scenes.Register();
		// The loader level is loaded and two frames are run before the first screen is printed.
		Application.LoadLevel("Loader");
		Host.Frame();
		Host.Frame();
		Print("start");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			KeyCode key;
			// "wait 1.5" runs 1.5 seconds, "type …" types text, "net on"/"net off" switches the
			// network, a KeyCode name such as "Escape" presses that key, and an empty line only
			// runs a frame.
			if (line.StartsWith("wait ")) Host.Run(float.Parse(line.Substring(5), CultureInfo.InvariantCulture));
			else if (line.StartsWith("type ")) Host.Type(line.Substring(5));
			else if (line == "net on" || line == "net off") Host.SetNetwork(line == "net on");
			else if (Enum.TryParse(line, out key)) Host.Press(key);
			else if (line.Length > 0)
			{
				Console.WriteLine("unknown input: " + line);
				// An unknown line runs no frame and prints no screen.
				continue;
			}
			Host.Frame();
			Print(line);
		}
		// Input ended, so the settings are written to playerprefs.txt.
		PlayerPrefs.Save();
	}

	static void Print(string input)
	{
		Console.WriteLine(string.Format("== {0} | {1} at {2:F2} s", input, Application.loadedLevelName, Time.time));
		foreach (string status in Scenes.Status()) Console.WriteLine(status);
		foreach (GameObject obj in Host.Objects.Where(o => o.GetComponent<TextMeshPro>()))
			Console.WriteLine("text " + obj.name + ": " + obj.GetComponent<TextMeshPro>().text.Replace("\n", " / "));
		foreach (GameObject obj in Host.Objects.Where(o => o.GetComponent<SpriteRenderer>()))
			Console.WriteLine(string.Format("sprite {0}: alpha {1:F1}", obj.name, obj.GetComponent<SpriteRenderer>().color.a));
		if (GUI.labels.Count > 0) Console.WriteLine("gui: " + string.Join(" | ", GUI.labels));
		var selected = NavigationManager.Selected as Component;
		if (selected) Console.WriteLine("selected: " + (selected.transform.parent ? selected.transform.parent.name + "/" : "") + selected.name);
		foreach (string entry in Host.Log) Console.WriteLine("log " + entry);
		// Cleared after printing, so each log entry is shown once.
		Host.Log.Clear();
	}
}
