/*
 * Declares a popup subclass whose constructor and Unity Start and Update hooks are empty, plus a
 * plain holder for one popup button's variant, press action, label id and whether pressing closes
 * the popup.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Customizable popup window.
/// </summary>
public class CustomPopup : Popup
{
    /////////////////////
    // Element Setup
    /////////////////////
    public CustomPopup()
    {
        
    }

    /////////////////////
    // UI
    /////////////////////
    void Start()
    {
    }

    void Update()
    {

    }
}

/// <summary>
/// Options for container classes
/// </summary>
public class PopupButtonParams
{
    public PopupButton.Variant variant;
    public System.Action action;
    public string labelId;
    public bool closeOnPress;

    /// <summary>
    /// Takes closeOnPress before labelId, unlike the field order, so positional callers must follow
    /// this parameter order.
    /// </summary>
    public PopupButtonParams(PopupButton.Variant variant, System.Action action, bool closeOnPress, string labelId)
    {
        this.variant = variant;
        this.action = action;
        this.labelId = labelId;
        this.closeOnPress = closeOnPress;
    }
}
