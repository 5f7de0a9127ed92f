using UnityEngine;

/// <summary>
/// Shows a number; an animated change counts to the new number over a short time.
/// </summary>
public class AnimatedDisplay : NamespacedMonoBehaviour
{
	public float duration = 0.5f;
	private float from, to, shown, elapsed;

	public void SetImmediate(int value)
	{
		from = to = value;
		elapsed = duration;
		Show(value);
	}

	public void SetAnimated(int value)
	{
		from = shown;
		to = value;
		elapsed = 0;
	}

	void Update()
	{
		if (elapsed >= duration) return;
		elapsed += Time.deltaTime;
		Show(Mathf.Lerp(from, to, elapsed / duration));
	}

	private void Show(float value)
	{
		shown = value;
		StringLabel.TextOn(gameObject).SetText(Mathf.Round(value).ToString("n0"));
	}
}
