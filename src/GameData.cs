using System;
using UnityEngine;

public class GameData
{
	public static readonly GameData instance = new GameData();

	/// <summary>
	/// The credits from Resources/Credits, one line each, joined with new lines.
	/// </summary>
	public readonly string creditsJoined = string.Join("\n", Resources.Load<TextAsset>("Credits").text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
}
