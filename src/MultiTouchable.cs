/*
 * Base for objects that take touch callbacks with a position and join NavigationManager while
 * enabled, leaving it when disabled. Navigation accept simulates a tap as touch down then up at
 * the zero vector. Selectability and priority come from the public fields.
 */
using MIVEFEN.ExtendedInput.Navigation;
using UnityEngine;


public abstract class MultiTouchable : MonoBehaviour, INavigatable
{
    public int priority = 1;
    public bool selectable = true;


    //Overridable touchable methods
    public virtual void OnTouchDown(Vector2 position){}
    public virtual void OnTouchDrag(Vector2 position){}
    public virtual void OnTouchUp(Vector2 position){}
    /// <summary>
    /// A touch ended without a known position reuses OnTouchUp with the zero vector.
    /// </summary>
    public virtual void OnForceTouchUp()
    {
        OnTouchUp(Vector2.zero);
    }

    
    //Registration
    private void OnEnable()
    {
        NavigationManager.RegisterItem(this);
    }

    private void OnDisable()
    {
        NavigationManager.DeregisterItem(this);
    }


    //INavigatable
    #region INavigatable

    public virtual void NaviSelect(){}
    public virtual void NaviDeselect(){}

    public virtual void NaviAccept()
    {
        OnTouchDown(Vector2.zero);
        OnTouchUp(Vector2.zero);
    }

    public virtual bool IsNaviSelectable()
    {
        return selectable;
    }

    public virtual Vector2 GetNaviPosition()
    {
        return transform.position;
    }

    public virtual int GetNaviPriority()
    {
        return priority;
    }

    #endregion
}
