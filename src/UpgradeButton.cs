/// <summary>
/// Toggle menu button that carries the upgrade type it stands for.
/// </summary>
public class UpgradeButton : ToggleMenuButton
{
	public UpgradeType upgradeType;
}
