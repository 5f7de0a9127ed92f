/*
 * Reads and writes the save through PlayerPrefs keys. Nothing is cached, so each read returns the
 * latest write.
 */
using UnityEngine;

/// <summary>
/// The player's save, kept in PlayerPrefs.
/// </summary>
public static class PlayerData
{
	public static int Cash
	{
		// A missing key reads as 0. A missing name reads as "Player".
		get { return PlayerPrefs.GetInt("cash"); }
	}

	public static int PremiumCurrency
	{
		get { return PlayerPrefs.GetInt("premium_currency"); }
	}

	public static bool UnlimitedFuel
	{
		get { return PlayerPrefs.GetInt("unlimited_fuel") == 1; }
	}

	public static int Fuel
	{
		get { return PlayerPrefs.GetInt("fuel"); }
	}

	public static string Name
	{
		get { return PlayerPrefs.GetString("name", "Player"); }
	}

	public static bool IsPremium()
	{
		return PlayerPrefs.GetInt("premium") == 1;
	}

	public static void AddFuel(int amount)
	{
		// Adds to the stored fuel; a negative amount subtracts, and the result is not bounded.
		PlayerPrefs.SetInt("fuel", Fuel + amount);
	}

	public static void SetName(string name)
	{
		PlayerPrefs.SetString("name", name);
	}
}
