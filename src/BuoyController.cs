/*
 * Makes a set of buoys bob and rock on a wave surface each frame. Start records each buoy's
 * starting height; Update rebuilds the height from that base with WavePosY and tilts the buoy from
 * sine terms on its position. The buoys array and yPositions are matched by index, so buoys must
 * not change after Start.
 */
using UnityEngine;
using System.Collections.Generic;

public class BuoyController : MonoBehaviour
{
	public float _ShakeWindspeed;
	public float _Amplitude;

	public float xWave;
	public float zWave;
	public Transform[] buoys;

	private List<float> yPositions;

	private Vector4 _waveXSize = new Vector4(0.048f, 0.06f, 0.24f, 0.096f);
	private Vector4 _waveYSize = new Vector4(0.014f, 0.023f, 0.31f, 0.011f);
	private Vector4 _waveZSize = new Vector4(0.024f, 0.08f, 0.08f, 0.2f);
	private Vector4 waveSpeed = new Vector4(1.2f, 2f, 1.6f, 4.8f);
	private Vector4 scale1 = new Vector4(6.41f, 6.41f, 6.41f, 6.41f);
	private Vector4 piVec = new Vector4(3.14f, 3.14f, 3.14f, 3.14f);

	private Vector4 sin7 = new Vector4(1, -0.16f, 0.008f, -0.0002f);
	private Vector4 cos8 = new Vector4(-0.5f, 0.04f, -0.001f, 0);

	private void Start ()
	{
		yPositions = new List<float> ();
		for (int i = 0; i < buoys.Length; i++) {
			yPositions.Add (buoys [i].position.y);
		}
	}

	void Update ()
	{
		for (int i = 0; i < buoys.Length; i++) {
			buoys [i].position = WavePosY (yPositions [i], buoys [i]);
			float facX = Mathf.Sin (Time.time + buoys [i].position.x) * xWave;
			float facZ = Mathf.Sin (Time.time + buoys [i].position.z) * zWave;
			buoys [i].localRotation = Quaternion.Euler (facX - 90f, 0, facZ);
		}
	}

	Vector3 WavePosY (float OriginalY, Transform transform)
	{
		Vector4 tm = transform.position.x * _waveXSize;
		// The base height is also added into the phase, so buoys at different heights move out of
		// step.
		tm += _waveYSize + new Vector4 (OriginalY, OriginalY, OriginalY, OriginalY);
		tm += transform.position.z * _waveZSize;
		tm += Time.time / 20 * waveSpeed * _ShakeWindspeed;
		// Keeping only the fractional part holds each phase in [0, 1) before the polynomial.
		tm = new Vector4 (tm.x - Mathf.Floor (tm.x), tm.y - Mathf.Floor (tm.y)
		      , tm.z - Mathf.Floor (tm.z), tm.w - Mathf.Floor (tm.w));
		Vector4 sin;
		Vector4 cos;
		FastSinCos (tm, out sin, out cos);

		// Only the x component of the four phases sets the height, which swings by _Amplitude
		// around the base.
		return new Vector3 (transform.position.x, OriginalY - _Amplitude * (cos + sin).x, transform.position.z);
	}

	void FastSinCos (Vector4 val, out Vector4 s, out Vector4 c)
	{
		// Scaling by 6.41 and subtracting 3.14 maps [0, 1) to about [-3.14, 3.27], the span on
		// which the series below are used.
		val = Vector4.Scale (val, scale1) - piVec;
		Vector4 pow2 = Vector4.Scale (val, val);
		Vector4 pow4 = Vector4.Scale (pow2, pow2);
		Vector4 pow6 = Vector4.Scale (pow4, pow2);
		Vector4 pow8 = Vector4.Scale (pow4, pow2);
		Vector4 pow3 = Vector4.Scale (pow2, val);
		Vector4 pow5 = Vector4.Scale (pow3, pow2);
		Vector4 pow7 = Vector4.Scale (pow5, pow2);
		// Odd-power series with coefficients 1, -0.16, 0.008, -0.0002; the cosine below uses even
		// powers; pow8 repeats pow6, which changes nothing since its coefficient cos8.w is 0.
		s = val + pow3 * sin7.y + pow5 * sin7.z + pow7 * sin7.w;

		c = Vector4.one + pow2 * cos8.x + pow4 * cos8.y + pow6 * cos8.z + pow8 * cos8.w;
	}
}
