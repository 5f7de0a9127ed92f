using UnityEngine;

/// <summary>
/// On accept or touch-up sends its action, with its argument when it has one, to its target, unless its
/// roller is scrolling.
/// </summary>
public class MenuButton : Touchable
{
	public GameObject target;
	public string action;
	public string argument;
	public Roller roller;

	public override void OnTouchUp()
	{
		if (roller && roller.scrolling) return;
		Press();
	}

	public override void NaviAccept()
	{
		OnTouchUp();
	}

	protected virtual void Press()
	{
		if (target)
		{
			target.SendMessage(action, string.IsNullOrEmpty(argument) ? null : argument);
		}
	}
}
