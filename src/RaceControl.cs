using UnityEngine;

/// <summary>
/// The race scene's controller: the back button leaves the race for the menu.
/// </summary>
public class RaceControl : MonoBehaviour, IEscapeBackable
{
	void Start()
	{
		EscapeButtonHandler.Register(this);
	}

	void OnDestroy()
	{
		EscapeButtonHandler.Deregister(this);
	}

	public void EscapeButtonAction()
	{
		MenuControl.backFromRace = true;
		Application.LoadLevel("MenuSceneExample");
	}
}
