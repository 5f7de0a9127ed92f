/// <summary>
/// A popup button whose press runs its parameters' action, if there is one, then closes the popup
/// when closeOnPress is set.
/// </summary>
public class PopupButton : MenuButton
{
	public enum Variant
	{
		Normal,
		Highlighted
	}

	public Popup popup;
	public PopupButtonParams parameters;

	protected override void Press()
	{
		if (parameters.action != null)
		{
			parameters.action();
		}
		if (parameters.closeOnPress)
		{
			popup.Close();
		}
	}
}
