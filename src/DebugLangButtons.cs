using UnityEngine;

/// <summary>
/// Debug overlay of language buttons, drawn while show is set; a press reloads the scene in that language.
/// </summary>
public class DebugLangButtons : MonoBehaviour
{
	public static bool show = true;
	public string[] languages = { "English", "German" };

	void OnGUI()
	{
		if (!show) return;
		for (int i = 0; i < languages.Length; i++)
		{
			if (GUI.Button(new Rect(10 + i * 60, 10, 50, 30), languages[i]))
			{
				StringManager.SwitchTo(languages[i]);
				Application.LoadLevel(Application.loadedLevelName);
			}
		}
	}
}
