using UnityEngine;

/// <summary>
/// A text field typed on the device's on-screen keyboard.
/// </summary>
public class OnScreenKeyboardField : MonoBehaviour
{
	public string text = "";
	private TouchScreenKeyboard keyboard;

	public void SetText(string value)
	{
		text = value;
		StringLabel.TextOn(gameObject).SetText(value);
	}

	public void ToggleKeyboard(bool open)
	{
		keyboard = open ? TouchScreenKeyboard.Open(text) : null;
	}

	void Update()
	{
		if (keyboard != null && keyboard.done)
		{
			SetText(keyboard.text);
			keyboard = null;
		}
	}
}
