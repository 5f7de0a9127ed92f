/*
 * Base for menu panes. Show activates before WillShow, and Hide calls WillHide before
 * deactivating, so both hooks run while the pane is active.
 */
using UnityEngine;

public class Pane : MonoBehaviour
{
	public virtual void Init()
	{
	}

	public virtual void Refresh()
	{
	}

	public void Show()
	{
		gameObject.SetActive(true);
		WillShow();
	}

	public void Hide()
	{
		WillHide();
		gameObject.SetActive(false);
	}

	protected virtual void WillShow()
	{
	}

	protected virtual void WillHide()
	{
	}
}
