public class RaceData
{
	public string id;
	/// <summary>
	/// The tiers allowed, separated by ';'; empty allows every tier.
	/// </summary>
	public string allowedTiers;
}

public class LimitedRaceData : RaceData
{
	public string requiredCarId;
}

public class BrandRaceData : RaceData
{
	public string requiredManufacturerId;
}

public class ModifiedRaceData : RaceData
{
	public int maxRating;
}
