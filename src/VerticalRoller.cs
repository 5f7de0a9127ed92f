using UnityEngine;

/// <summary>
/// Scrolls its content up from 0 to end each time it is shown; it is scrolling while it moves.
/// </summary>
public class VerticalRoller : Roller
{
	public float end;
	public float speed = 1f;

	void OnEnable()
	{
		transform.SetLocalPositionY(0);
	}

	void Update()
	{
		float y = transform.localPosition.y;
		scrolling = y < end;
		transform.SetLocalPositionY(Mathf.Min(y + speed * Time.deltaTime, end));
	}
}
