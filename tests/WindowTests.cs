/*
 * Checks single windows and display widgets on their own: credits, the agent offer, the no-network
 * popup, string lookup by language, the funds display and the animated progress bar. Each test
 * builds its objects with Make, drives them with presses and time, and reads back label text,
 * active state or scale.
 */
using System.Linq;
using Menu.PlayerInfo;
using TMPro;
using UnityEngine;
using Xunit;

public class WindowTests : World
{
	/// <summary>
	/// Reads the TextMeshPro text on the same object as the given component.
	/// </summary>
	static string Text(Component component)
	{
		return component.GetComponent<TextMeshPro>().text;
	}

	[Fact]
	public void CreditsShowTheJoinedCreditsScrollToTheirHeightAndCloseOnBack()
	{
		var credits = Make<CreditsWindow>("Credits");
		credits.label = Make<TextMeshPro>("Label");
		credits.roller = Make<VerticalRoller>("Roller");
		credits.Show();
		// The label holds GameData's joined credits, one credit to a line.
		Assert.Equal(GameData.instance.creditsJoined, credits.label.text);
		Assert.Equal("Sound: the audio team", credits.label.text.Split('\n')[2]);
		Host.Run(0.05f);
		Assert.Equal(0f, credits.roller.end);
		Host.Run(0.1f);
		Assert.Equal(4f, credits.roller.end);
		Press(KeyCode.Escape);
		Assert.False(credits.gameObject.activeSelf);
	}

	[Fact]
	public void AgentButtonHidesThenActsAndBackOnlyHides()
	{
		var agent = Make<AgentWindow>("Agent");
		agent.bodyDisplay = Make<TMPStringLabel>("Body");
		agent.buttonLabelDisplay = Make<StringLabel>("Button label");
		var button = Make<MenuButton>("Button");
		button.target = agent.gameObject;
		button.action = "ButtonPressed";
		agent.Init();
		int actions = 0;
		bool shownDuringAction = true;
		agent.SetText("agent_title", "agent_offer", "Rex", "500");
		// The action counts its runs and records whether the window was still shown when it ran.
		agent.SetButton("agent_accept", () => { actions++; shownDuringAction = agent.gameObject.activeSelf; });
		agent.Show();
		Assert.Equal("Race Rex for 500 cash?", Text(agent.bodyDisplay));
		button.OnTouchUp();
		Assert.Equal(1, actions);
		// Pressing the button hides the window before the action runs.
		Assert.False(shownDuringAction);

		agent.Show();
		// Escape only hides the window; the action count stays at 1.
		Press(KeyCode.Escape);
		Assert.False(agent.gameObject.activeSelf);
		Assert.Equal(1, actions);
	}

	[Fact]
	public void NoNetworkPopupClosesOnOk()
	{
		PopupManager.CreateNoNetPopup();
		Host.Frame();
		Assert.Contains(Host.Objects, o => o.GetComponent<TextMeshPro>() != null && o.GetComponent<TextMeshPro>().text.StartsWith("No network"));
		Assert.Equal("OK", Text(Host.Objects.Single(o => o.GetComponent<PopupButton>() != null).transform));
		// RightArrow then Return press the only button, OK, and the popup is removed.
		Press(KeyCode.RightArrow);
		Press(KeyCode.Return);
		Assert.DoesNotContain(Host.Objects, o => o.GetComponent<Popup>() != null);
	}

	[Fact]
	public void StringsFollowTheLanguageUnlessEnglishIsForced()
	{
		Assert.Equal("Music: on", StringManager.Get("options_music_on"));
		StringManager.SwitchTo("German");
		Assert.Equal("Musik: an", StringManager.Get("options_music_on"));
		// ForceEnglish overrides the chosen language; an unknown id comes back unchanged.
		StringManager.ForceEnglish = true;
		Assert.Equal("Music: on", StringManager.Get("options_music_on"));
		StringManager.ForceEnglish = false;
		StringManager.SwitchTo("English");
		Assert.Equal("no_such_id", StringManager.Get("no_such_id"));
	}

	[Fact]
	public void FundsPlayTheCurrencySoundOnlyOnAChangeSinceTheLastRefresh()
	{
		var funds = Make<FundsDisplay>();
		funds.cashDisplay = Make<AnimatedDisplay>("Cash");
		funds.premiumDisplay = Make<AnimatedDisplay>("Premium");
		PlayerPrefs.SetInt("cash", 1200);
		// RefreshImmediate sets the starting values without a sound, and a Refresh with nothing
		// changed stays silent.
		funds.RefreshImmediate();
		funds.Refresh();
		Assert.Empty(Host.Log);
		PlayerPrefs.SetInt("premium_currency", 5);
		funds.Refresh();
		Assert.Equal(new[] { "audio: Menu/CurrencyUp" }, Host.Log);
		Host.Run(1);
		// After a second, the animations have settled on the formatted values, with a thousands
		// separator.
		Assert.Equal("1,200", Text(funds.cashDisplay));
		Assert.Equal("5", Text(funds.premiumDisplay));
	}

	[Fact]
	public void ProgressBarWrapsAnimatedValuesAndSnapsWhenStopped()
	{
		var obj = new GameObject("Progress");
		// The component is added while the object is inactive and is enabled only after its bar is
		// set.
		obj.SetActive(false);
		var progress = obj.AddComponent<AnimatedProgressBar>();
		progress.bar = new GameObject("Bar").transform;
		progress.bar.localScale = new Vector3(2, 1, 1);
		obj.SetActive(true);
		progress.SetImmediate(0.5f);
		progress.SetAnimated(1.25f);
		Host.Run(0.5f);
		// The bar's x scale is 1.75 after 0.5 s and wraps down to about 0.2 by 0.8 s;
		// StopAnimation leaves it at 0.5 and disables the component.
		Assert.Equal(1.75f, progress.bar.localScale.x, 2);
		Host.Run(0.3f);
		Assert.Equal(0.2f, progress.bar.localScale.x, 1);
		progress.StopAnimation();
		Assert.Equal(0.5f, progress.bar.localScale.x, 2);
		Assert.False(progress.enabled);

		var early = new GameObject("Early");
		early.SetActive(false);
		var animated = early.AddComponent<AnimatedProgressBar>();
		animated.bar = new GameObject("Early bar").transform;
		// An animation set before the object was ever active still ends at its target of 0.5 once
		// the object is enabled.
		animated.SetAnimated(0.5f);
		early.SetActive(true);
		Host.Run(1.1f);
		Assert.Equal(0.5f, animated.bar.localScale.x, 2);
	}
}
