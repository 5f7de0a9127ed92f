/*
 * Makes components in two ways: by instantiating a prefab loaded from Resources by path, or by
 * making a bare object named after the type. The local variant also parents the instance and
 * places it relative to that parent.
 */
using UnityEngine;

public static class CreationHelper
{
	public static T Spawn<T>(string path) where T : Component
	{
		return Object.Instantiate(Resources.Load<GameObject>(path)).GetComponent<T>();
	}

	public static T SpawnLocal<T>(string path, Transform parent, Vector3 localPosition) where T : Component
	{
		T spawned = Spawn<T>(path);
		// The parent is set before localPosition, so the position is taken relative to the new
		// parent.
		spawned.transform.parent = parent;
		spawned.transform.localPosition = localPosition;
		return spawned;
	}

	public static T SpawnScriptInstance<T>(Transform parent) where T : Component
	{
		var obj = new GameObject(typeof(T).Name);
		obj.transform.parent = parent;
		return obj.AddComponent<T>();
	}
}
