using Fabric;
using UnityEngine;

/// <summary>
/// The player's settings, kept in PlayerPrefs, all on by default. Music and sound mute or unmute their
/// audio group.
/// </summary>
public static class Options
{
	public static bool MusicEnabled
	{
		get { return PlayerPrefs.GetInt("music", 1) == 1; }
		set { Set("music", value, "Music"); }
	}

	public static bool SoundEnabled
	{
		get { return PlayerPrefs.GetInt("sound", 1) == 1; }
		set { Set("sound", value, "Sound"); }
	}

	public static bool NotificationsEnabled
	{
		get { return PlayerPrefs.GetInt("notifications", 1) == 1; }
		set { Set("notifications", value, null); }
	}

	private static void Set(string key, bool value, string audioGroup)
	{
		PlayerPrefs.SetInt(key, value ? 1 : 0);
		if (audioGroup != null)
		{
			EventManager.Instance.MuteGroup(audioGroup, !value);
		}
	}
}
