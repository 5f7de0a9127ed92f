/*
 * Plays menu sound events through Fabric's event manager, only while sound is on in the options.
 */
using Fabric;

public class MenuAudio
{
	public static readonly MenuAudio instance = new MenuAudio();

	public void PlayCurrencyUp()
	{
		Play("Menu/CurrencyUp");
	}

	private void Play(string eventName)
	{
		if (Options.SoundEnabled)
		{
			EventManager.Instance.PostEvent(eventName);
		}
	}
}
