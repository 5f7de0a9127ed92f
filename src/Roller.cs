using UnityEngine;

/// <summary>
/// Base of scrolling lists; buttons on a roller ignore presses while it scrolls.
/// </summary>
public class Roller : MonoBehaviour
{
	public bool scrolling;
}
