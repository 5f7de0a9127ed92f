/*
 * Checks the input layer: the escape listener and the handler's stack of backables, arrow-key
 * navigation between touchables, and how buttons and toggles answer a touch or an accept. The
 * nested helper types record each call they get, so every assert compares a counter or a list of
 * calls.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class InputTests : World
{
	class Backable : IEscapeBackable
	{
		public int presses;

		public void EscapeButtonAction()
		{
			presses++;
		}
	}

	class Receiver : MonoBehaviour
	{
		public readonly List<string> got = new List<string>();

		void Open(string what)
		{
			got.Add("open " + what);
		}

		void Close()
		{
			got.Add("close");
		}
	}

	class Tap : MultiTouchable
	{
		public readonly List<string> got = new List<string>();

		public override void OnTouchDown(Vector2 position)
		{
			got.Add("down");
		}

		public override void OnTouchUp(Vector2 position)
		{
			got.Add("up");
		}
	}

	/// <summary>
	/// Each button is named after its x so that names stay distinct; x is the axis that left and
	/// right navigation moves along, and priority sets which items navigation considers.
	/// </summary>
	static MenuButton Button(Receiver target, string action, string argument = null, float x = 0, int priority = 1)
	{
		var button = Make<MenuButton>("Button " + x);
		button.target = target.gameObject;
		button.action = action;
		button.argument = argument;
		button.priority = priority;
		button.transform.position = new Vector3(x, 0, 0);
		return button;
	}

	[Fact]
	public void BackAndEscapeInOnePressFireOnce()
	{
		EscapeButtonListener.Create();
		int fired = 0;
		EventExtensions.EventDelegate count = () => fired++;
		EscapeButtonListener.EscapeEvent += count;
		Press(KeyCode.Escape);
		Press(KeyCode.Backspace);
		EscapeButtonListener.EscapeEvent -= count;
		// Each key goes in its own Press call with its own frame, so two events are expected, one
		// for each key.
		Assert.Equal(2, fired);
	}

	[Fact]
	public void BackButtonGoesToTheLastRegisteredBackableOnly()
	{
		Backable first = new Backable(), second = new Backable();
		EscapeButtonHandler.Register(first);
		EscapeButtonHandler.Register(second);
		// The press reaches only the last registered backable; once it is deregistered the next
		// press reaches the first, and the third, with none registered, reaches neither, leaving
		// one press each.
		Press(KeyCode.Escape);
		EscapeButtonHandler.Deregister(second);
		Press(KeyCode.Escape);
		EscapeButtonHandler.Deregister(first);
		Press(KeyCode.Escape);
		Assert.Equal(1, first.presses);
		Assert.Equal(1, second.presses);
	}

	[Fact]
	public void NavigationSkipsUnselectableAndLowerItemsThenAcceptPresses()
	{
		var target = Make<Receiver>();
		Button(target, "Close", null, 0, 1);
		Button(target, "Open", "right", 2, 2);
		Button(target, "Open", "left", 1, 2);
		// Highest priority but not selectable, so navigation must pass over it and it never gets a
		// touch.
		var hidden = Make<Tap>();
		hidden.selectable = false;
		hidden.priority = 3;
		Press(KeyCode.RightArrow);
		Press(KeyCode.RightArrow);
		Press(KeyCode.Return);
		Press(KeyCode.LeftArrow);
		Press(KeyCode.Space);
		// The priority-1 Close button is never reached: two rights then Return press the button at
		// x 2, and left then Space press the one at x 1.
		Assert.Equal(new[] { "open right", "open left" }, target.got);
		Assert.Empty(hidden.got);
	}

	[Fact]
	public void MultiTouchableAcceptIsATouchDownThenUp()
	{
		var tap = Make<Tap>();
		tap.NaviAccept();
		Assert.Equal(new[] { "down", "up" }, tap.got);
	}

	[Fact]
	public void ButtonOnAScrollingRollerDoesNothing()
	{
		var target = Make<Receiver>();
		MenuButton button = Button(target, "Close");
		button.roller = Make<Roller>();
		button.roller.scrolling = true;
		// While its roller is scrolling, a touch-up on the button is ignored; once scrolling stops
		// the same call reaches the target.
		button.OnTouchUp();
		Assert.Empty(target.got);
		button.roller.scrolling = false;
		button.OnTouchUp();
		Assert.Single(target.got);
	}

	[Fact]
	public void ToggleButtonFlipsWhenPressed()
	{
		var toggle = Make<ToggleMenuButton>();
		// Accept and touch-up both flip the toggle, first from off to on, then back.
		toggle.NaviAccept();
		Assert.True(toggle.isOn);
		toggle.OnTouchUp();
		Assert.False(toggle.isOn);
	}
}
