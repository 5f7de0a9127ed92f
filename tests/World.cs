using UnityEngine;
using Xunit;

// The engine stand-in is one static world: tests run one at a time, each from an empty world.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class World
{
	protected World()
	{
		Host.Reset();
	}

	protected static T Make<T>(string name = "Object") where T : Component
	{
		return new GameObject(name).AddComponent<T>();
	}

	protected static void Press(KeyCode key)
	{
		Host.Press(key);
		Host.Frame();
	}
}
