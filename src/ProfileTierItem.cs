/*
 * Shows one tier's quarter mile and half mile best times in two labels.
 */
using UnityEngine;

public class ProfileTierItem : MonoBehaviour
{
	public SpritableTextMeshPro quarterLabel;
	public SpritableTextMeshPro halfLabel;

	public void SetTimes(string quarter, string half)
	{
		quarterLabel.SetText(quarter);
		halfLabel.SetText(half);
	}
}
