/*
 * Shows the joined credits text for a vertical roller and is registered for escape while shown. A
 * tenth of a second after showing, the roller's end is set to the label's height.
 */
using UnityEngine;

using TMPro;

public class CreditsWindow : Window, IEscapeBackable
{
	public TextMeshPro label;
	public VerticalRoller roller;

	public override void Show()
	{
		base.Show();
		EscapeButtonHandler.Register(this);
		label.text = GameData.instance.creditsJoined;
		this.Invoke(RefreshRollerEnd, 0.1f);
	}

	void RefreshRollerEnd()
	{
		roller.end = label.bounds.size.y;
	}

	public override void Hide()
	{
		base.Hide();
		EscapeButtonHandler.Deregister(this);
	}

	void HideAction()
	{
		Hide();
	}

	public void EscapeButtonAction()
	{
		Hide();
	}
}
