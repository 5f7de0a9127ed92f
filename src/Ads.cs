/*
 * Decides when interstitial ads appear and rewards watched videos, using premium status and the
 * player's lifetime fuel use. Init sets the static tier values through ConfigureAdSystem, hands
 * the three unit ids to the base class and listens for rewarded-video closes. After each game,
 * CameBackFromGame counts games and tries an in-game interstitial once the count reaches the
 * current interval. It uses adStartCounter before the first attempt and adRotationCounter after
 * it. All counters are static, so every caller shares them for the life of the process.
 */
using System;
using UnityEngine;
using MIVEFEN.Ads;


public class Ads : AdManagerBase<Ads> {


    string entryInterstitialId = "ca-app-pub-0000000000000000/0000000000";
    string ingameInterstitialId = "ca-app-pub-0000000000000000/0000000001";
    string rewardedId = "ca-app-pub-0000000000000000/0000000002";

    /// <summary>
    /// Tier settings written by ConfigureAdSystem; an interval of 0 turns in-game ads off.
    /// </summary>
    static int adStartCounter;
    static bool entryAdEnabled;

    static int adRotationCounter = 0;
    static int adsPerSession;

    public override bool AdsEnabled
    {
        get
        {
            return !PlayerData.IsPremium();
        }
    }


    /// <summary>
    /// Session state: adsStarted flips on when the first interval is reached, and shownAdsCounter
    /// is checked against adsPerSession.
    /// </summary>
    static bool entryRequested = false;
    static bool adsStarted;
    static int shownAdsCounter = 0;
    static int gameCount;

    public static bool isAdShowing = false;

    public void Init()
    {
        ConfigureAdSystem();
        Init(entryInterstitialId, ingameInterstitialId, rewardedId);
        RewardedVideoClosedEvent += OnVideoEnded;
    }

    private void RequestEntryAd()
    {
        if (AdsEnabled && !entryRequested) {
            entryRequested = true;
        }
    }

    public static bool CameBackFromGame()
    {
        bool show = false;

        int adInterval = adStartCounter;
        if (adsStarted)
            adInterval = adRotationCounter;

        // Below 30 fuel the interval is 0, so the game counter never moves. Trace at 30–49 fuel:
        // the third return makes gameCount 3, an ad is tried, and the count resets to 0 even if no
        // ad was ready.
        if (adInterval != 0 && shownAdsCounter < adsPerSession)
        {
            gameCount++;
            if (gameCount >= adInterval)
            {

                show = true;
                // Set even when no ad is ready, so later intervals use adRotationCounter.
                adsStarted = true;

                if (IsInterstitialReady() && ShouldWaitForAd())
                {
                    Ads.Instance.TryShowIngame();
                    shownAdsCounter++;
                }
                else
                {
                    show = false;
                }

                gameCount = 0;
            }
        }

        return show;
    }

    public static bool ShouldWaitForAd()
    {
        return Device.IsConnected() && Instance.AdsEnabled;
    }
    public static bool IsInterstitialReady() {
        return Instance.IsGameInterstitialCached();
    }
    public static bool IsVideoAdReady() {
        return Instance.IsRewardedVideoCached();

    }
    public static bool ShouldWaitForEntry()
    {
        return entryAdEnabled;
    }

    public bool CanShowIngame()
    {
        return AdsEnabled && IsGameInterstitialCached();
    }

    public bool TryShowIngame()
    {
        if (CanShowIngame())
        {
            return TryShowGameInterstitial();
        }

        return false;
    }

    void OnVideoEnded(bool watched)
    {
        // Input is released on every close, watched or not; only a watched video grants one fuel.
        MenuControl.InputSuppressed = false;

        if (watched)
        {
            PlayerData.AddFuel(1);
        }
    }


    public bool CanShowEntry()
    {
        return AdsEnabled && IsEntryInterstitialCached();
    }

    public bool TryShowEntry()
    {
        if (CanShowEntry() && TryShowEntryInterstitial())
        {
            return true;
        }

        return false;
    }

    public static void ConfigureAdSystem()
    {
        long TotalUsedFuel = ProfileData.TotalUsedFuel;

        if (TotalUsedFuel == 0)
        {
            // A zero profile total falls back to the stored string; a non-numeric value there
            // makes Convert.ToInt64 throw.
            TotalUsedFuel = System.Convert.ToInt64(PlayerPrefs.GetString("fused", "0"));

        }

        // Tiers: under 30 there are no ads; from 30 to 49, every third game and no entry ad; from
        // 50 up, every second game with an entry ad, and the values do not change above 70.
        if (TotalUsedFuel < 30)
        {
            entryAdEnabled = false;
            adsPerSession = 0;
            adStartCounter = 0;
            adRotationCounter = 0;
        }
        else if (TotalUsedFuel >= 30 && TotalUsedFuel < 50)
        {
            entryAdEnabled = false;
            adsPerSession = int.MaxValue;
            adStartCounter = 3;
            adRotationCounter = 3;
        }
        else if ((TotalUsedFuel >= 50) && (TotalUsedFuel < 70))
        {
            entryAdEnabled = true;
            adsPerSession = int.MaxValue;
            adStartCounter = 2;
            adRotationCounter = 2;

        }
        else if ((TotalUsedFuel >= 70) && (TotalUsedFuel < 130))
        {
            entryAdEnabled = true;
            adsPerSession = int.MaxValue;
            adStartCounter = 2;
            adRotationCounter = 2;

        }
        else if (TotalUsedFuel >= 130)
        {
            entryAdEnabled = true;
            adsPerSession = int.MaxValue;
            adStartCounter = 2;
            adRotationCounter = 2;

        }

        // The total is written back so the stored copy tracks the profile.
        PlayerPrefs.SetString("fused", TotalUsedFuel.ToString());
        PlayerPrefs.Save();

        if (entryAdEnabled)
        {
            // RequestEntryAd is reached through Instance, so the singleton must exist before this
            // runs.
            Instance.RequestEntryAd();
        }

    }
}
