/*
 * Tilts the boat from its acceleration each time the vessel base calls Run.
 */
using UnityEngine;

public class BoatController : VesselController
{
	void CalculateAngle() {
		if (model)
			acceleration = model.GetAccelerationFactor (model.GearNum);
		// With mass 390, an acceleration of 0.5 gives about 7.3 degrees; anything above 10 is
		// capped, then rocks between 0 and 8 after two seconds of moving.
		float angle = Mathf.Rad2Deg * Mathf.Asin (acceleration / rigidbody.mass) * 100 ;

		if (angle > 10f) {
			angle = 10f;

			if (timeFromStart > 2f)
				angle =  4f + 4f *  Mathf.Sin(Time.time * 8);
		}

		float angleZ = 0;
		if (acceleration > 0) {
			angleZ = 25 * Mathf.Sin (Time.time * 8) + 10 * Mathf.Cos(Time.time * 12);
		}
		transform.rotation = Quaternion.Slerp (transform.rotation,	Quaternion.Euler (-angle, transform.rotation.eulerAngles.y, angleZ), 0.02f);
	}

	protected override void Run ()
	{
		if (acceleration > 0) {
			timeFromStart += Time.deltaTime;
		} else {
			timeFromStart = 0;
		}

		CalculateAngle ();
	}
}
