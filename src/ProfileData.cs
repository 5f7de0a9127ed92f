using System.Globalization;
using System.Linq;
using UnityEngine;

public enum RaceDistance
{
	Quarter,
	Half
}

/// <summary>
/// Quarter and half mile best times in milliseconds, each maybe not set; saved as "quarter;half".
/// </summary>
public class BestTimePair
{
	public bool HasBestQuarterTime, HasBestHalfTime;
	public int BestQuarterTime, BestHalfTime;

	public static BestTimePair Parse(string text)
	{
		string[] times = (text + ";").Split(';');
		var pair = new BestTimePair();
		pair.HasBestQuarterTime = int.TryParse(times[0], out pair.BestQuarterTime);
		pair.HasBestHalfTime = int.TryParse(times[1], out pair.BestHalfTime);
		return pair;
	}
}

/// <summary>
/// The player's totals and records, kept in PlayerPrefs.
/// </summary>
public static class ProfileData
{
	public static long TotalUsedFuel { get { return (long)Number("total_used_fuel"); } }
	public static double TotalDistance { get { return Number("total_distance"); } }
	public static long TotalCash { get { return (long)Number("total_cash"); } }
	public static long TotalPremium { get { return (long)Number("total_premium"); } }
	public static BestTimePair overallBestTime { get { return BestTimePair.Parse(PlayerPrefs.GetString("best_time")); } }

	/// <summary>
	/// One a tier, tiers 1 to 5.
	/// </summary>
	public static BestTimePair[] tierBestTimes
	{
		get { return Enumerable.Range(1, 5).Select(tier => BestTimePair.Parse(PlayerPrefs.GetString("best_time_tier_" + tier))).ToArray(); }
	}

	private static double Number(string key)
	{
		return double.Parse(PlayerPrefs.GetString(key, "0"), CultureInfo.InvariantCulture);
	}
}
