// Stand-in for the ad SDK wrapper (MIVEFEN.MoPubLib) and the plugin parameters (MIVEFEN.ProjectPluginParameters).
// Ads are not rebuilt: an ad whose unit id is set is ready once requested, and showing it logs it for
// the host and raises the SDK's events. The loader really waits for the entry ad and loads the next scene.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

namespace MIVEFEN.MoPubLib
{
	// What the SDK holds for the entry interstitial, shared by the ad manager and the loader.
	static class EntryAd
	{
		internal static string unitId;
		internal static bool requested;
		internal static Action show;

		internal static bool Ready
		{
			get { return requested && !string.IsNullOrEmpty(unitId); }
		}
	}

	public abstract class AdManagerBase<T> : MonoBehaviour where T : AdManagerBase<T>
	{
		public static int gameCount;
		static AdManagerBase<T> current;
		static string inGameId, videoId, bannerId;
		bool online;

		public event Action RewardedVideoReceivedRewardEvent, RewardedVideoReceivedEvent, RewardedVideoReceiveFailedEvent,
			RewardedVideoDismissedEvent, RewardedVideoShownEvent, RewardedVideoFailedToPlayEvent, InterstitialDismissedEvent;
		public event Action<bool> NetworkStateChangedEvent;

		public virtual void Init()
		{
		}

		// The in-game interstitial and the rewarded video are requested here.
		protected void Init(int rotation, string entryInterstitial, string inGameInterstitial, string rewardedVideo, string banner,
			string bannerIntersection, bool personalizedAds, bool useDebug, bool consentGiven, bool underAgeOfConsent)
		{
			current = this;
			EntryAd.unitId = entryInterstitial;
			EntryAd.show = () => Show("entry interstitial", InterstitialDismissedEvent);
			inGameId = inGameInterstitial;
			videoId = rewardedVideo;
			bannerId = banner;
			online = Application.internetReachability != NetworkReachability.NotReachable;
		}

		public static void RequestEntryInterstitial()
		{
			EntryAd.requested = true;
		}

		public static bool IsInterstitialReady()
		{
			return !string.IsNullOrEmpty(inGameId);
		}

		public static void ShowInGameInterstitial()
		{
			Show("in-game interstitial", current.InterstitialDismissedEvent);
		}

		public static bool IsRewardedVideoReady()
		{
			return !string.IsNullOrEmpty(videoId);
		}

		public static void ShowRewardedVideo()
		{
			Show("rewarded video", current.RewardedVideoShownEvent, current.RewardedVideoReceivedRewardEvent, current.RewardedVideoDismissedEvent);
		}

		public static void CreateStandardBanner()
		{
			Host.Log.Add(string.IsNullOrEmpty(bannerId) ? "ads: banner created, none shown (no unit id)" : "ads: banner shown");
		}

		public static void DestroyBanner()
		{
			Host.Log.Add("ads: banner destroyed");
		}

		static void Show(string ad, params Action[] events)
		{
			Host.Log.Add("ads: " + ad + " shown");
			foreach (Action raise in events.Where(e => e != null)) raise();
		}

		void Update()
		{
			bool now = Application.internetReachability != NetworkReachability.NotReachable;
			if (now == online) return;
			online = now;
			if (NetworkStateChangedEvent != null) NetworkStateChangedEvent(now);
		}
	}

	public abstract class LoaderBase<T> : MonoBehaviour where T : LoaderBase<T>
	{
		Action onDone;
		float adLoadTimeout;
		string nextScene;
		bool autoShowEntry;

		protected void SetEntryParameters(Action onDone, float adLoadTimeout, string nextScene, bool autoShowEntry)
		{
			this.onDone = onDone;
			this.adLoadTimeout = adLoadTimeout;
			this.nextScene = nextScene;
			this.autoShowEntry = autoShowEntry;
		}

		// Waits for a requested entry ad until it is ready or the timeout passes, shows it, then loads the next scene.
		protected IEnumerator StartLoading()
		{
			for (float waited = 0; EntryAd.requested && !EntryAd.Ready && waited < adLoadTimeout; waited += Time.deltaTime)
				yield return null;
			if (EntryAd.Ready && autoShowEntry)
			{
				EntryAd.requested = false;
				EntryAd.show();
			}
			Application.LoadLevel(nextScene);
			onDone();
		}
	}
}

namespace MIVEFEN.ProjectPluginParameters
{
	/// <summary>Reads Resources/PluginParameters ("name=value" a line).</summary>
	public class ParameterManager
	{
		public static readonly ParameterManager Instance = new ParameterManager();

		public string Get(string name)
		{
			string line = Resources.Load<TextAsset>("PluginParameters").text.Split('\n').FirstOrDefault(l => l.StartsWith(name + "="));
			return line == null ? null : line.Substring(name.Length + 1).Trim();
		}
	}
}
