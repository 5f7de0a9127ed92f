/// <summary>
/// Seven upgrade kinds, implicitly numbered 0 (Propeller) to 6 (Gearbox) in declaration order.
/// </summary>
public enum UpgradeType
{
	Propeller,
	Body,
	Clutch,
	Filter,
	Engine,
	Nitrous,
	Gearbox
}
