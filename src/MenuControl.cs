using Menu.PlayerInfo;
using UnityEngine;

/// <summary>
/// The menu scene's controller: starts its panes and windows and opens the pane that a menu button names.
/// </summary>
public class MenuControl : MonoBehaviour
{
	public static MenuControl instance;
	/// <summary>
	/// Set by the race when the player leaves it for the menu.
	/// </summary>
	public static bool backFromRace;
	public Pane[] panes;
	public MechanicPane mechanicPane;
	public CreditsWindow creditsWindow;
	public AgentWindow agentWindow;
	public FundsDisplay fundsDisplay;

	void Awake()
	{
		instance = this;
	}

	void Start()
	{
		foreach (Pane pane in panes)
		{
			pane.Init();
			pane.gameObject.SetActive(false);
		}
		agentWindow.Init();
		creditsWindow.Hide();
		fundsDisplay.RefreshImmediate();
		if (backFromRace)
		{
			backFromRace = false;
			AdManagerExample.CameBackFromGame();
		}
	}

	public void ShowMechanic(MechanicPane.Mode mode)
	{
		mechanicPane.mode = mode;
		ShowPane(mechanicPane.name);
	}

	/// <summary>
	/// Hides the open pane and shows the one of that name.
	/// </summary>
	void ShowPane(string paneName)
	{
		foreach (Pane pane in panes)
		{
			if (pane.gameObject.activeSelf) pane.Hide();
		}
		foreach (Pane pane in panes)
		{
			if (pane.name == paneName) pane.Show();
		}
	}
}
