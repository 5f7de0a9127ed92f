/*
 * Creates one listener object on the first call to Create, except on iPhone. Its per-frame Update
 * raises the static EscapeEvent when the game Back key or the Escape key goes down.
 */
using MIVEFEN.ExtendedInput;
using UnityEngine;


public class EscapeButtonListener : MonoBehaviour
{
    public static bool created;


    public static void Create()
    {
        if (created || Application.platform == RuntimePlatform.IPhonePlayer)
            return;

        var obj = new GameObject("EscapeListener");
        obj.transform.parent = PersistentAnchor.Get();
        obj.AddComponent<EscapeButtonListener>();
        created = true;
    }


    public static event EventExtensions.EventDelegate EscapeEvent;


    //Fire the event interval if the mobile back or esc button is pressed.
    private void Update()
    {
        bool gameInputted = false;

        if (GameInput.IsKeyDown(GameKey.Back))
        {
            EventExtensions.EventExtensions.Fire(EscapeEvent);
            gameInputted = true;
        }

        // Escape is checked only when Back did not fire, so a single frame raises the event at
        // most once.
        if (Input.GetKeyDown(KeyCode.Escape) && !gameInputted)
        {
            EventExtensions.EventExtensions.Fire(EscapeEvent);
        }
    }
}
