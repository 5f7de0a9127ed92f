/*
 * Popup with a localized body text and one optional action button. Init publishes it through the
 * static instance and hides it. While active, it is registered with the escape handler, which
 * closes it.
 */
using System;
using UnityEngine;

using TMPro;

public class AgentWindow : Window, IEscapeBackable
{
	public static AgentWindow instance;
	public StringLabel labelDisplay;
	public TMPStringLabel bodyDisplay;

	public Action buttonAction;
	public StringLabel buttonLabelDisplay;

	public void Init()
	{
		instance = this;
		Hide();
	}

	public void SetText(string labelId, string bodyId, params string[] bodyParams)
	{
		bodyDisplay.Refresh(bodyId, bodyParams);
	}

	public void SetButton(string buttonLabelId, Action buttonAction)
	{
		buttonLabelDisplay.RefreshWithId(buttonLabelId);

		this.buttonAction = buttonAction;
	}

	/// <summary>
	/// Escape registration follows visibility: the window registers when activated and deregisters
	/// when deactivated.
	/// </summary>
	public override void SetActive(bool active)
	{
		base.SetActive(active);
		if (active)
		{
			EscapeButtonHandler.Register(this);
		}
		else
		{
			EscapeButtonHandler.Deregister(this);
		}
	}

	/// <summary>
	/// Hides first, then runs the action stored by SetButton if one was set; with no action the
	/// press only closes the window.
	/// </summary>
	void ButtonPressed()
	{
		Hide();

		if (buttonAction != null)
		{
			buttonAction();
		}
	}

	public void EscapeButtonAction()
	{
		Hide();
	}

	/// <summary>
	/// Clears the static reference so it no longer points at the destroyed window.
	/// </summary>
	void OnDestroy()
	{
		instance = null;
	}
}
