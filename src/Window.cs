/*
 * Show and Hide both go through virtual SetActive, so one override changes both.
 */
using UnityEngine;

public class Window : MonoBehaviour
{
	public virtual void Show()
	{
		SetActive(true);
	}

	public virtual void Hide()
	{
		SetActive(false);
	}

	public virtual void SetActive(bool active)
	{
		gameObject.SetActive(active);
	}
}
