/*
 * Serializable decal record whose id defaults to NoneId and whose texture is loaded on demand from
 * Resources under "Decals/".
 */
using System;
using UnityEngine;

[Serializable]
public class DecalData
{
	public string id = NoneId;

	public string name = "None";

	public string textureName;

	public string iconName;

	public const string NoneId = "1";

	public Texture2D GetTexture()
	{
		Texture2D result = null;

		// A null or empty textureName returns null without loading, and the "as" cast also gives
		// null when the asset isn't a Texture2D.
		if (!string.IsNullOrEmpty(this.textureName))
		{
			result = Resources.Load("Decals/" + this.textureName) as Texture2D;
		}

		return result;
	}

	public override string ToString()
	{
		return string.Format("[DecalData: id={0}, name={1}, textureName={2}, iconName={3}]", this.id, this.name, this.textureName, this.iconName);
	}
}
