/*
 * Base for objects with position-free touch callbacks that join NavigationManager while enabled.
 * Selection is allowed by default, while navigation position and priority are non-virtual and come
 * from the transform and the priority field.
 */
using MIVEFEN.ExtendedInput.Navigation;
using UnityEngine;


public abstract class Touchable : MonoBehaviour, INavigatable
{
    public int priority = 1;
    

    //Overridable touchable methods
    public virtual void OnTouchDown(){}
    public virtual void OnTouchDrag(){}
    public virtual void OnTouchUp(){}


    //Registration
    public virtual void OnEnable()
    {
        NavigationManager.RegisterItem(this);
    }

    public virtual void OnDisable()
    {
        NavigationManager.DeregisterItem(this);
    }


    //INavigatable
    #region INavigatable

    public virtual void NaviSelect(){}
    public virtual void NaviDeselect(){}
    public virtual void NaviAccept(){}
    public virtual bool IsNaviSelectable()
	{
		return true;
	}
	
	public Vector2 GetNaviPosition()
	{
		return transform.position;
	}
	
	public int GetNaviPriority()
	{
		return priority;
	}


    #endregion
}
