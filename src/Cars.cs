/*
 * Loads a car catalogue from a text resource into a lookup by id, and builds the player's cars
 * from a saved string, joining catalogue data with parsed best times. Instance reads the catalogue
 * when the class is first used. GetPlayerCars reads the save again on every call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class CarData
{
	public string id;
	public string displayName;
	public string manufacturerId;
	public int rating;
}

public class CarParams
{
	public int Rating;
}

public class PlayerCar
{
	public CarData Data;
	public BestTimePair bestTime;

	public CarParams GetParams()
	{
		return new CarParams { Rating = Data.rating };
	}
}

/// <summary>
/// The cars of Resources/Cars ("id;name;manufacturer;rating" a line) and the player's cars from the save
/// ("player_cars": "id:quarter;half" entries separated by commas).
/// </summary>
public class CarManager
{
	public static readonly CarManager Instance = new CarManager();
	private readonly Dictionary<string, CarData> cars = new Dictionary<string, CarData>();

	private CarManager()
	{
		foreach (string line in Resources.Load<TextAsset>("Cars").text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
		{
			string[] values = line.Split(';');
			// A later line with the same id replaces an earlier one. A line with fewer than four
			// fields, or a rating that is not a number, throws.
			cars[values[0]] = new CarData { id = values[0], displayName = values[1], manufacturerId = values[2], rating = int.Parse(values[3]) };
		}
	}

	public PlayerCar[] GetPlayerCars()
	{
		return PlayerPrefs.GetString("player_cars").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
			.Select(entry => new PlayerCar { Data = cars[entry.Split(':')[0]], bestTime = BestTimePair.Parse(entry.Split(':')[1]) }).ToArray();
	}

	public int GetPlayerCarCount()
	{
		// Parses the whole saved list just to count it.
		return GetPlayerCars().Length;
	}
}
