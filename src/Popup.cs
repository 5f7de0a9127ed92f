using UnityEngine;

/// <summary>
/// A popup with a body text and one button per PopupButtonParams.
/// </summary>
public class Popup : MonoBehaviour
{
	public TMPStringLabel body;

	public void Set(string bodyId, params PopupButtonParams[] buttons)
	{
		body.RefreshWithId(bodyId);
		for (int i = 0; i < buttons.Length; i++)
		{
			var button = CreationHelper.SpawnScriptInstance<PopupButton>(transform);
			button.name = buttons[i].labelId;
			button.popup = this;
			button.parameters = buttons[i];
			// Above the menu's own buttons, so navigation stays inside the popup.
			button.priority = 10;
			button.transform.localPosition = new Vector3(i, -1, 0);
			button.gameObject.AddComponent<TMPStringLabel>().RefreshWithId(buttons[i].labelId);
		}
	}

	public void Close()
	{
		Destroy(gameObject);
	}
}
