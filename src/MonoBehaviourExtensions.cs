using System;
using System.Collections;
using UnityEngine;

public static class MonoBehaviourExtensions
{
	/// <summary>
	/// Runs the action after that many seconds.
	/// </summary>
	public static void Invoke(this MonoBehaviour behaviour, Action action, float time)
	{
		behaviour.StartCoroutine(InvokeAfter(action, time));
	}

	private static IEnumerator InvokeAfter(Action action, float time)
	{
		yield return new WaitForSeconds(time);
		action();
	}
}
