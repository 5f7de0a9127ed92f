using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's strings, one table a language in Resources/Strings ("id=text" a line); the device's
/// language at start.
/// </summary>
public static class StringManager
{
	public static bool ForceEnglish;
	private static string language = Application.systemLanguage.ToString();
	private static string loaded;
	private static readonly Dictionary<string, string> table = new Dictionary<string, string>();

	public static void SwitchTo(string langId)
	{
		language = langId;
	}

	public static string Get(string id)
	{
		string wanted = ForceEnglish ? "English" : language;
		if (loaded != wanted)
		{
			loaded = wanted;
			table.Clear();
			foreach (string line in Resources.Load<TextAsset>("Strings/" + wanted).text.Split('\n'))
			{
				if (line.Contains("=")) table[line.Substring(0, line.IndexOf('='))] = line.Substring(line.IndexOf('=') + 1).Trim();
			}
		}
		string text;
		return table.TryGetValue(id, out text) ? text : id;
	}
}
