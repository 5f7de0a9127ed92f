/*
 * Each frame, activates the water planes within 150 units of target and deactivates the rest.
 */
using UnityEngine;

public class WaterControler : MonoBehaviour
{
	public Transform target;
	public Transform[] waterPlanes;

	void Update ()
	{
		for (int i = 0; i < waterPlanes.Length; i++) {
			if ((target.position - waterPlanes [i].position).magnitude < 150)
				waterPlanes [i].gameObject.SetActive (true);
			else
				waterPlanes [i].gameObject.SetActive (false);
		}
	}
}
