/*
 * Sets up and paces the app's ads through a persistent instance. InitInternal spawns it and calls
 * Init, which hands the ad IDs from ParameterManager to the base class, subscribes to ad events
 * and then calls LateInit. LateInit keeps the object across scenes and runs ConfigureAdSystem.
 * ConfigureAdSystem sets the static pacing fields from total used fuel and may request an entry
 * interstitial. CameBackFromGame counts its own calls against those fields to decide when to show
 * an in-game interstitial, and each rewarded video reward adds one fuel.
 */
using System;
using MIVEFEN.MoPubLib;
using MIVEFEN.ProjectPluginParameters;
using UnityEngine;

public class AdManagerExample : AdManagerBase<AdManagerExample>
{
	static int adRotationCounter;
	static int adStartCounter;
	static bool entryAdEnabled;
	static int adsPerSession;
	static bool adsStarted;
	static int shownAdsCounter;
	static bool configFirstPassed;
	public static bool isAdShowing;

	static string LogTag
	{
		get { return "[AdManager]"; }
	}

	private static AdManagerExample instance = null;

	public static void InitInternal()
	{
		instance = CreationHelper.SpawnScriptInstance<AdManagerExample>(PersistentAnchor.Get());
		instance.Init();
	}

	public override void Init()
	{
		RewardedVideoReceivedRewardEvent += AdManagerExample_RewardedVideoReceivedRewardEvent;

		var entryInterstitial = ParameterManager.Instance.Get("ads_mopub_fs_entry");
		var inGameInterstitial = ParameterManager.Instance.Get("ads_mopub_fs_ingame");
		var rewardedVideo = ParameterManager.Instance.Get("ads_mopub_fs_video");

		string bannerId = string.Empty;
		string bannerIdIntersection = string.Empty;
		bool personalizedAds = true;
		bool useDebug = false;
		bool personalizedAdsConsentGiven = false;
		bool underAgeOfConsent = false;

		// adRotationCounter is only set later by ConfigureAdSystem, through LateInit, so this
		// passes its current value, which is zero on the first Init.
		base.Init(adRotationCounter, entryInterstitial, inGameInterstitial, rewardedVideo, bannerId, bannerIdIntersection, personalizedAds, useDebug ,personalizedAdsConsentGiven ,underAgeOfConsent);
		ListenToRewardedVideoEvents();
		instance.LateInit();
	}

	void AdManagerExample_RewardedVideoReceivedRewardEvent()
	{
		PlayerData.AddFuel(1);
	}

	public static bool CameBackFromGame()
	{
		bool willShowInterstitial = false;

		// Until the first ad attempt, adStartCounter sets the interval; after that,
		// adRotationCounter does. An interval of 0 turns in-game ads off.
		int adInterval = adStartCounter;
		if (adsStarted) adInterval = adRotationCounter;

		if (adInterval != 0 && shownAdsCounter < adsPerSession)
		{
			gameCount += 1;
			// For example, with an interval of 2, the second counted call reaches gameCount 2 and
			// tries to show an ad. gameCount then goes back to 0 and adsStarted becomes true, even
			// if no ad was ready.
			if (gameCount >= adInterval)
			{
				willShowInterstitial = true;
				adsStarted = true;

				if (IsInterstitialReady() && ShouldWaitForAd())
				{
					ShowInGameInterstitial();
					shownAdsCounter += 1;
				}
				else willShowInterstitial = false;

				gameCount = 0;
			}
		}

		return willShowInterstitial;
	}

	public static bool IsVideoAdReady()
	{
		return IsRewardedVideoReady();
	}

	void ListenToRewardedVideoEvents()
	{
		RewardedVideoReceivedEvent += RewardedVideoReceived;
		RewardedVideoReceiveFailedEvent += RewardedVideoReceiveFailed;
		RewardedVideoDismissedEvent += RewardedVideoDismissed;
		RewardedVideoShownEvent += RewardedVideoShown;
		RewardedVideoFailedToPlayEvent += RewardedVideoFailedToPlay;
		NetworkStateChangedEvent += NetworkStateChanged;
		InterstitialDismissedEvent += InterstitialDismissed;
	}

	public static bool AdsEnabled
	{
		get { return !PlayerData.IsPremium(); }
	}

	public static bool ShouldWaitForEntry()
	{
		return entryAdEnabled;
	}

	public static bool ShouldWaitForAd()
	{
		return Device.IsConnected() && AdsEnabled;
	}

	void RewardedVideoReceived()
	{
	}

	void RewardedVideoReceiveFailed()
	{
	}

	void RewardedVideoDismissed()
	{
		// Calls RefreshRewardedVideo by name after 2 seconds. ResetStateForVungle cancels that
		// pending call.
		Invoke("RefreshRewardedVideo", 2);
	}

	void RewardedVideoShown()
	{
	}

	void RewardedVideoFailedToPlay()
	{
	}

	void NetworkStateChanged(bool connectionAvailable)
	{
		if (!connectionAvailable)
		{
			DestroyBanner();
		}
		else
		{
			// When the connection comes back, the banner is rebuilt in every scene except the game
			// scene.
			if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Equals("GameSceneExample"))
			{
				// Do not show banner ever in game
				return;
			}

			CreateStandardBanner();
		}
	}

	void RefreshRewardedVideo()
	{
	}

	void InterstitialDismissed()
	{
		Invoke("RefreshRewardedVideo", 2);
	}

	void ResetStateForVungle()
	{
		CancelInvoke("RefreshRewardedVideo");
	}

	public static void ConfigureAdSystem()
	{
		long usedFuel = ProfileData.TotalUsedFuel;
		if(usedFuel == 0)
		{
			// If the profile reports zero, the value saved under "fused" is used instead.
			// Convert.ToInt64 throws if that saved string is not a number.
			usedFuel = Convert.ToInt64(PlayerPrefs.GetString("fused", "0"));
		}

		// Tiers: below 30 fuel there are no ads; from 30 to 49, an ad every 3 calls with no entry
		// ad; from 50 up, an ad every 2 calls with an entry ad.
		if (usedFuel < 30) // First time
		{
			entryAdEnabled = false;
			adsPerSession = 0;
			adStartCounter = 0;
			adRotationCounter = 0;
		}
		else if (usedFuel >= 30 && usedFuel < 50)
		{
			entryAdEnabled = false;
			adsPerSession = int.MaxValue;
			adStartCounter = 3;
			adRotationCounter = 3;
		}
		else if (usedFuel >= 50 && usedFuel < 70)
		{
			entryAdEnabled = true;
			adsPerSession = int.MaxValue;
			adStartCounter = 2;
			adRotationCounter = 2;
		}
		else if(usedFuel >= 70 && usedFuel < 130)
		{
			entryAdEnabled = true;
			adsPerSession = int.MaxValue;
			adStartCounter = 2;
			adRotationCounter = 2;
		}
		else if (usedFuel >= 130)
		{
			entryAdEnabled = true;
			adsPerSession = int.MaxValue;
			adStartCounter = 2;
			adRotationCounter = 2;
		}

		// Saves the fuel value so the fallback above has it in later sessions.
		PlayerPrefs.SetString("fused", usedFuel.ToString());
		PlayerPrefs.Save();

		if (!configFirstPassed)
		{
			configFirstPassed = true;
		}

		if(entryAdEnabled)
		{
			// This needs instance, so InitInternal must run first.
			instance.RequestEntryAd();
		}
	}

	static bool entryRequested = false;
	void RequestEntryAd()
	{
		// entryRequested is static, so the entry interstitial is requested at most once per run,
		// even if ConfigureAdSystem runs more than once.
		if (AdsEnabled && !entryRequested)
		{
			entryRequested = true;
			RequestEntryInterstitial();
		}
	}

	void LateInit()
	{
		DontDestroyOnLoad(gameObject);

		ConfigureAdSystem();
	}
}
