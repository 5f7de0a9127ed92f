/*
 * One row of the profile's car list. Set writes the name, rating and best-time texts into three
 * labels.
 */
using UnityEngine;

public class ProfileCarItem : MonoBehaviour
{
	public SpritableTextMeshPro nameLabel;
	public SpritableTextMeshPro ratingLabel;
	public SpritableTextMeshPro timeLabel;

	public void Set(string carName, string rating, string bestTime)
	{
		nameLabel.SetText(carName);
		ratingLabel.SetText(rating);
		timeLabel.SetText(bestTime);
	}
}
