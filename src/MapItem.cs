/*
 * Unity component for one item in a map tier that keeps its owning MapTier, passes presses to that
 * tier while clickable, and shows or hides its own GameObject.
 */
using UnityEngine;

public class MapItem : MonoBehaviour
{
	public enum Type
	{
		RaceInfluence,
		RaceBoss,
		RaceZone,
		RaceModified,
		RaceDaily,
		RaceLimited,
		RaceMaster,
		Mechanic
	}
		
	private MapTier control;
	public Type type;
	public StringLabel itemNameDisplay;
	public TMPStringLabel nameDisplay;
	public MenuButton menuButton;

	protected bool grayedOut;
	public bool buttonEnabled = true;
	
	public static MapItem CreateMechanic()
	{
		return CreationHelper.Spawn<MapItem> ("Prefabs/MapItems/MechanicItem");
	}

	public void SetControl(MapTier control)
	{
		this.control = control;
	}

	private void ButtonAction()
	{
		if( buttonEnabled )
		{
			// SetControl must have run first, because the press goes straight to the stored tier.
			control.ItemPressed(this);
		}
	}
	
	public void SetRoller(Roller roller)
	{
		this.menuButton.roller = roller;
	}

	public bool IsActive()
	{
		return gameObject.activeSelf;
	}

	public void SetActive(bool active)
	{
		// Deactivating the GameObject here also makes IsActive report false.
		gameObject.SetActive(active);
	}

	public virtual void SetClickable(bool clickable)
	{
		this.buttonEnabled = clickable;
	}
	
	public virtual void SetGrayedOut(bool grayedOut)
	{
		this.grayedOut = grayedOut;
	}
	
	/// <summary>
	/// Does nothing in this class; subclasses may override it.
	/// </summary>
	public virtual void Refresh(){}
}
