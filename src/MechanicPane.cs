using UnityEngine;

public class MechanicPane : Pane
{
	public enum Mode
	{
		Upgrade,
		Fuel
	}

	public Mode mode;
	public GameObject videoButton;

	protected override void WillShow()
	{
		// In fuel mode a ready rewarded video can be watched for fuel.
		videoButton.SetActive(mode == Mode.Fuel && AdManagerExample.IsVideoAdReady());
	}

	void WatchVideo()
	{
		AdManagerExample.ShowRewardedVideo();
	}
}
