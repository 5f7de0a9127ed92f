using MIVEFEN.ExtendedInput;
using UnityEngine;

/// <summary>
/// The boat's model: one acceleration factor per gear. The race starts on Throttle; Shift moves up one
/// gear, up to the last.
/// </summary>
public class Car : MonoBehaviour
{
	public float[] accelerationFactors = { 1f };
	public bool started;
	public int GearNum;

	public float GetAccelerationFactor(int gear)
	{
		return accelerationFactors[gear];
	}

	void Update()
	{
		if (GameInput.IsKeyDown(GameKey.Throttle))
		{
			started = true;
		}
		if (GameInput.IsKeyDown(GameKey.Shift) && GearNum < accelerationFactors.Length - 1)
		{
			GearNum++;
		}
	}
}
