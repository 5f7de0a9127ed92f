/*
 * Base for floating vessels: Start sets mass 390, FixedUpdate pushes up while below
 * heightAboveWater, and Update calls Run once model has started or when there is no model.
 */
using UnityEngine;

public abstract class VesselController : MonoBehaviour {
	
	public float reacting = 0.015f;
	public float reactMultiplier = 2;
	public float heightAboveWater;
	public int shipsBowIndex;
	public int shipsSternIndex;
	public int shipsLarboardIndex;
	public int shipsStarboardIndex;
	public WaterControler water;
	public float acceleration;
	public Car model;
	protected int swimFaze;
	protected bool start;
	protected float timeFromStart;
	public Rigidbody rigidbody;
	
	void Start ()
	{
		rigidbody.mass = 390;
		rigidbody.drag = 0.2f;
	}

	
	void InteractWithWater() {
	}
	protected virtual void Run() {
		
	}
	void FixedUpdate ()
	{
		if (transform.position.y < heightAboveWater) {
			float d = transform.position.y + 0.42f;
			// At y = -0.42 the lift is 5000 and at 0.86 it is 1000; Lerp clamps beyond that span.
			float lift = Mathf.Lerp (5000, 1000f, d/1.28f);
			rigidbody.AddForce (new Vector3 (0f, lift, 0f));
		}
	}

	void Update ()
	{
		if (model && !model.started)
			InteractWithWater ();
		else 
			Run ();
	}
}
