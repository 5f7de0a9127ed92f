using UnityEngine;

/// <summary>
/// One root object kept across scene loads, made on first use, that holds the game's lasting helpers.
/// </summary>
public static class PersistentAnchor
{
	private static Transform anchor;

	public static Transform Get()
	{
		if (!anchor)
		{
			var obj = new GameObject("PersistentAnchor");
			Object.DontDestroyOnLoad(obj);
			anchor = obj.transform;
		}
		return anchor;
	}
}
