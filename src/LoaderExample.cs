using MIVEFEN.MoPubLib;
using UnityEngine;

public class LoaderExample : LoaderBase<LoaderExample>
{
	static string LogTag
	{
		get { return "[Loader]"; }
	}

	int timeLeft;
    float adLoadTimeout = 20;
    bool autoShowEntryInterstitial = true; // False if there is some customer message to show before showing the entry interstitial

    void Awake ()
	{
		//Prevent screen sleep (iOS for example disables it by default)
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	
		DontDestroyOnLoad(gameObject);
		// Must run before SetEntryParameters so the ad manager is ready when the entry flow
		// starts. InitInternal makes the instance that Init and ConfigureAdSystem use.
		AdManagerExample.InitInternal();

		base.SetEntryParameters(Autodestroy, adLoadTimeout, "MenuSceneExample", autoShowEntryInterstitial);
	}

    private void Start()
    {
        // Started by name, so the coroutine must exist under exactly this name in the base class.
        StartCoroutine("StartLoading");
    }

    public void Autodestroy()
	{
		Destroy(gameObject);
	}
}
