/*
 * Spawns popups from a prefab and fills them. It tracks each one so ClearAll can destroy every
 * popup still alive, skipping ones already destroyed.
 */
using System.Collections.Generic;
using UnityEngine;

public static class PopupManager
{
	private static readonly List<Popup> popups = new List<Popup>();

	public static Popup Create(string bodyId, params PopupButtonParams[] buttons)
	{
		Popup popup = CreationHelper.Spawn<CustomPopup>("Prefabs/CustomPopup");
		popup.Set(bodyId, buttons);
		popups.Add(popup);
		return popup;
	}

	public static void CreateNoNetPopup()
	{
		// The no-net popup has a single OK button that has no action and closes the popup.
		Create("popup_no_net", new PopupButtonParams(PopupButton.Variant.Normal, null, true, "popup_ok"));
	}

	public static void ClearAll()
	{
		foreach (Popup popup in popups)
		{
			if (popup) Object.Destroy(popup.gameObject);
		}
		popups.Clear();
	}
}
