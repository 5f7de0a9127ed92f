/*
 * Sets only the local Y of a transform, keeping its local X and Z.
 */
using UnityEngine;

public static class TransformExtensions
{
	public static void SetLocalPositionY(this Transform transform, float y)
	{
		Vector3 position = transform.localPosition;
		transform.localPosition = new Vector3(position.x, y, position.z);
	}
}
