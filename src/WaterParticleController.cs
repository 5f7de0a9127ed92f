/*
 * Fades the wake particles from one shared color back to their authored colors. Start saves the
 * authored start colors and applies their RGB with color's alpha; StartChangeColor then runs the
 * five-second blend.
 */
using UnityEngine;
using System.Collections;

public class WaterParticleController : MonoBehaviour
{
	public ParticleSystem spindrift;
	public ParticleSystem leftKilwater;
	public ParticleSystem rightKilwater;
	public ParticleSystem foam;
	public ParticleSystem tail;
	public ParticleSystem shadow;
	public Color color;
	private Color leftColor;
	private Color rightColor;
	private Color foamColor;
	private Color spindriftColor;

	IEnumerator ChangeColor ()
	{
		float time = 0f;
		tail.gameObject.SetActive (true);

		// At time 2.5, val is 0.5 and the tail emits 50 per second; the loop stops once time
		// passes 5.
		while (time <= 5f) {
			float val = time / 5f;
			leftKilwater.startColor = Vector4.Lerp (color, leftColor, val);
			rightKilwater.startColor = Vector4.Lerp (color, rightColor, val);
			foam.startColor = Vector4.Lerp (color, foamColor, val);
			spindrift.startColor = Vector4.Lerp (color, spindriftColor, val);
			tail.emissionRate = 100 * (time / 5f);
			time += Time.deltaTime;
			yield return null;
		}
	}

	public void StartChangeColor ()
	{
		// Started by name, so the coroutine's name must stay ChangeColor.
		StartCoroutine ("ChangeColor");
	}

	private void Start ()
	{
		// Must run before the blend, which uses these saved colors as its targets.
		leftColor = leftKilwater.startColor;

		rightColor = rightKilwater.startColor;

		spindriftColor = spindrift.startColor;

		foamColor = foam.startColor;

		tail.gameObject.SetActive (false);

		leftKilwater.startColor = new Color (leftColor.r, leftColor.g, leftColor.b, color.a);

		rightKilwater.startColor = new Color (rightColor.r, rightColor.g, rightColor.b, color.a);

		spindrift.startColor = new Color (spindriftColor.r, spindriftColor.g, spindriftColor.b, color.a);

		foam.startColor = new Color (foamColor.r, foamColor.g, foamColor.b, color.a);
	}
}
