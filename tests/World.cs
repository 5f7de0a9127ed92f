using System.Linq;
using TMPro;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world: tests run one at a time, each from an empty world.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class World
{
	protected World()
	{
		Host.Reset();
		EscapeButtonListener.created = false;
	}

	protected static T Make<T>(string name = "Object") where T : Component
	{
		return new GameObject(name).AddComponent<T>();
	}

	/// <summary>Loads a scene of the host and runs its first frames.</summary>
	protected static void Load(string scene)
	{
		Scenes.Register();
		Application.LoadLevel(scene);
		Host.Run(0.05f);
	}

	/// <summary>Touches the active button of that name, as a player would.</summary>
	protected static void Tap(string name)
	{
		Host.Objects.First(o => o.name == name && o.GetComponent<MenuButton>()).GetComponent<MenuButton>().OnTouchUp();
		Host.Frame();
	}

	protected static string Text(string name)
	{
		return Host.Objects.First(o => o.name == name).GetComponent<TextMeshPro>().text;
	}

	protected static void Press(KeyCode key)
	{
		Host.Press(key);
		Host.Frame();
	}
}
