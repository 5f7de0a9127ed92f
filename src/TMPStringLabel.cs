public class TMPStringLabel : StringLabel
{
	/// <summary>
	/// Shows the string formatted with the arguments.
	/// </summary>
	public void Refresh(string id, params string[] args)
	{
		TextOn(gameObject).SetText(string.Format(StringManager.Get(id), args));
	}
}
