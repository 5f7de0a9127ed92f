/// <summary>
/// Menu button that flips its on/off state when pressed.
/// </summary>
public class ToggleMenuButton : MenuButton
{
	public bool isOn;

	protected override void Press()
	{
		isOn = !isOn;
		base.Press();
	}
}
