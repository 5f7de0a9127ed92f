/*
 * Sets the emission rate to zero, then adds each frame's elapsed seconds, so the rate climbs about
 * one per second.
 */
using UnityEngine;

public class ParticleTestScript : MonoBehaviour
{
	public ParticleSystem particles;

	private ParticleSystem.EmissionModule emission;

	private void Start()
	{
		emission = particles.emission;
		emission.rate = new ParticleSystem.MinMaxCurve(0f);
	}

	private void Update()
	{
		emission.rate = new ParticleSystem.MinMaxCurve(emission.rate.constantMax + Time.deltaTime);
	}
}
