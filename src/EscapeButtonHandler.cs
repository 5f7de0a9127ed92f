/*
 * Routes the back button to a stack of handlers. Registering puts a handler on top, and each
 * escape event calls only the topmost one.
 */
using System.Collections.Generic;

public interface IEscapeBackable
{
	void EscapeButtonAction();
}

/// <summary>
/// Gives the back button to the last registered backable that is still registered.
/// </summary>
public static class EscapeButtonHandler
{
	private static readonly List<IEscapeBackable> backables = new List<IEscapeBackable>();
	private static bool listening;

	public static void Register(IEscapeBackable backable)
	{
		EscapeButtonListener.Create();
		// The handler subscribes to the listener's event only once, however many times Register
		// runs.
		if (!listening)
		{
			listening = true;
			EscapeButtonListener.EscapeEvent += EscapePressed;
		}
		// Removing first keeps each handler listed once, so registering again moves it to the top.
		backables.Remove(backable);
		backables.Add(backable);
	}

	public static void Deregister(IEscapeBackable backable)
	{
		backables.Remove(backable);
	}

	private static void EscapePressed()
	{
		if (backables.Count > 0)
		{
			backables[backables.Count - 1].EscapeButtonAction();
		}
	}
}
