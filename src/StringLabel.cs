using TMPro;
using UnityEngine;

/// <summary>
/// Shows a string of the StringManager in the text component of its object.
/// </summary>
public class StringLabel : MonoBehaviour
{
	public void RefreshWithId(string id)
	{
		TextOn(gameObject).SetText(StringManager.Get(id));
	}

	public static TextMeshPro TextOn(GameObject obj)
	{
		return obj.GetComponent<TextMeshPro>() ?? obj.AddComponent<TextMeshPro>();
	}
}
