using System.Linq;
using UnityEngine;
using Xunit;

public class AdTests : World
{
	/// <summary>
	/// One round trip into the docks race and back: the frame after the tap lets the race scene
	/// start, and Escape with its own frame comes back to the menu.
	/// </summary>
	static void Race()
	{
		Tap("Map button");
		Tap("Race at the docks");
		Host.Frame();
		Press(KeyCode.Escape);
		Host.Frame();
	}

	[Fact]
	public void AdTiersFollowFuelUsedFallingBackToTheSavedValue()
	{
		PlayerPrefs.SetString("fused", "40");
		AdManagerExample.InitInternal();
		AdManagerExample.gameCount = 0;
		// With the saved value 40, the test expects every third return to show an ad, which among
		// six calls is calls 3 and 6.
		Assert.Equal(new[] { false, false, true, false, false, true }, Enumerable.Range(0, 6).Select(i => AdManagerExample.CameBackFromGame()));
		PlayerPrefs.SetString("total_used_fuel", "12");
		AdManagerExample.ConfigureAdSystem();
		// ConfigureAdSystem is expected to copy total_used_fuel into fused, and at 12 no return
		// shows an ad.
		Assert.Equal("12", PlayerPrefs.GetString("fused"));
		Assert.DoesNotContain(true, Enumerable.Range(0, 6).Select(i => AdManagerExample.CameBackFromGame()));
	}

	[Fact]
	public void EveryThirdReturnFromARaceShowsAnInterstitialButNotToPremiumPlayers()
	{
		PlayerPrefs.SetString("fused", "35");
		Load("Loader");
		// gameCount is reset after loading so that the third Race below is the third counted
		// return.
		AdManagerExample.gameCount = 0;
		Race();
		Race();
		// An empty log after two races also shows that the loader showed no entry ad at this fused
		// value.
		Assert.Empty(Host.Log);
		Race();
		Assert.Single(Host.Log, "ads: in-game interstitial shown");
		PlayerPrefs.SetInt("premium", 1);
		Race();
		Race();
		Race();
		Assert.Single(Host.Log);
	}

	[Fact]
	public void LoaderReachesTheMenuWithAndWithoutTheEntryAd()
	{
		PlayerPrefs.SetString("fused", "20");
		Load("Loader");
		Assert.Equal("MenuSceneExample", Application.loadedLevelName);
		Assert.Empty(Host.Log);

		// Host.Reset clears the log and the world, so the second load starts fresh.
		Host.Reset();
		PlayerPrefs.SetString("fused", "60");
		Load("Loader");
		Assert.Equal("MenuSceneExample", Application.loadedLevelName);
		Assert.Equal(new[] { "ads: entry interstitial shown" }, Host.Log);
	}

	[Fact]
	public void FreeFuelVideoAddsOneFuel()
	{
		Load("Loader");
		Tap("Options button");
		Tap("Free fuel");
		Tap("Watch video");
		Assert.Equal(1, PlayerData.Fuel);
	}
}
