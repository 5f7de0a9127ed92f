public class MechanicPane : Pane
{
	public enum Mode
	{
		Upgrade,
		Fuel
	}

	public Mode mode;
}
