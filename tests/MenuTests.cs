using System.Linq;
using Fabric;
using UnityEngine;
using Xunit;

public class MenuTests : World
{
	[Fact]
	public void OptionsToggleSettingsAndOpenTheirScreens()
	{
		// With unlimited fuel saved, the options screen is expected to show neither the free-fuel
		// button nor the controls popup.
		PlayerPrefs.SetInt("unlimited_fuel", 1);
		Load("MenuSceneExample");
		Tap("Options button");
		Assert.DoesNotContain(Host.Objects, o => o.name == "Free fuel" || o.name == "Controls popup");
		Tap("Music");
		Tap("Notifications");
		// Music off shows in the label and as the muted Music group; notifications off dim their
		// icon to alpha 0.4 and save "0".
		Assert.Equal("Music: off", Text("Music"));
		Assert.Equal(0.4f, Host.Objects.First(o => o.name == "Notification icon").GetComponent<SpriteRenderer>().color.a);
		Assert.Contains("Music", EventManager.Instance.mutedGroups);
		Assert.Equal("0", PlayerPrefs.GetString("notifications"));

		Tap("Credits button");
		Assert.StartsWith("Design", Text("Credits"));
		// With the network off, Restore is expected to open the no-network popup rather than reach
		// the store.
		Host.SetNetwork(false);
		Tap("Restore");
		Assert.StartsWith("No network", Text("body"));
		Tap("Controls");
		Tap("Close controls");
		Assert.DoesNotContain(Host.Objects, o => o.name == "Controls popup");
		Tap("Language");
		// After choosing German, a frame passes and options are opened again before the music
		// label is read in German.
		Tap("Deutsch");
		Host.Frame();
		Tap("Options button");
		Assert.Equal("Musik: aus", Text("Music"));
		StringManager.SwitchTo("English");
		Tap("Log out");
		Assert.DoesNotContain(Host.Objects, o => o.name == "Log out");
	}

	[Fact]
	public void ProfileShowsTheSaveAndKeepsATypedName()
	{
		PlayerPrefs.SetString("name", "Ann");
		PlayerPrefs.SetString("total_cash", "1500");
		PlayerPrefs.SetString("total_distance", "12.5");
		// Best times are saved as two fields split by a semicolon, quarter mile then half mile, in
		// thousandths: 65432 shows as 65.43, 98765 as 98.77, and an empty field as --.--.
		PlayerPrefs.SetString("best_time", "65432;");
		PlayerPrefs.SetString("best_time_tier_2", ";98765");
		// Two comma-separated car entries give two profile items, three labels each: name, a
		// number and the best time, with the second item at y -20.
		PlayerPrefs.SetString("player_cars", "hornet:30120;,storm:;");
		Load("MenuSceneExample");
		Tap("Profile button");
		Assert.Equal("Ann", Text("Name"));
		Assert.Equal("2", Text("Cars owned"));
		Assert.Equal(new[] { "65.43", "--.--", "12.50", "1,500" }, new[] { "Best quarter mile", "Best half mile", "Total distance", "Total cash" }.Select(Text));
		Assert.Equal("98.77", Text("Tier 2 half mile"));
		Assert.Equal(new[] { "Hornet 21", "120", "Best: 30.12", "Storm Cat", "340", "Best: --.--" },
			Host.Objects.Where(o => o.transform.parent && o.transform.parent.name.StartsWith("ProfileCarItem")).Select(o => o.GetComponent<TMPro.TextMeshPro>().text));
		Assert.Equal(-20f, Host.Objects.Last(o => o.name.StartsWith("ProfileCarItem")).transform.localPosition.y);

		Tap("Name");
		// The typed name is expected to be saved once the player leaves the profile for the map.
		Host.Type("Bob");
		Host.Frame();
		Tap("Map button");
		Assert.Equal("Bob", PlayerData.Name);
	}

	[Fact]
	public void MapItemsOpenTheMechanicOrLoadTheRaceWhenClickable()
	{
		Load("MenuSceneExample");
		Tap("Map button");
		Tap("menuButton");
		Assert.Equal(MechanicPane.Mode.Fuel, MenuControl.instance.mechanicPane.mode);
		Assert.True(MenuControl.instance.mechanicPane.gameObject.activeSelf);
		Tap("Map button");
		MapItem race = Host.Objects.First(o => o.name == "Docks race").GetComponent<MapItem>();
		// While the race item is unclickable its tap leaves the menu scene loaded; once clickable
		// the same tap loads the game scene.
		race.SetClickable(false);
		Tap("Race at the docks");
		Assert.Equal("MenuSceneExample", Application.loadedLevelName);
		race.SetClickable(true);
		Tap("Race at the docks");
		Assert.Equal("GameSceneExample", Application.loadedLevelName);
	}

	[Fact]
	public void RaceRequirementsFollowTheRaceData()
	{
		// "1;3" parses to tiers 1 and 3, so 3 is the highest and tier 2 is refused; race data with
		// no tiers allows up to tier 5.
		var tiers = new RaceRequirementGroup(new RaceData { allowedTiers = "1;3" }, null, null);
		Assert.Equal(new[] { 1, 3 }, tiers.allowedTiers);
		Assert.Equal(3, tiers.GetHighestAllowedTier());
		Assert.False(tiers.IsTierAllowed(2));
		Assert.True(tiers.IsTierAllowed(3));
		var open = new RaceRequirementGroup(new RaceData(), null, null);
		Assert.Equal(5, open.GetHighestAllowedTier());
		Assert.True(open.IsTierAllowed(4));
		// Each race data subclass fills its own requirement: a car, a manufacturer or a maximum
		// rating.
		Assert.Equal("blade", new RaceRequirementGroup(new LimitedRaceData { requiredCarId = "blade" }, null, null).carRequired);
		Assert.Equal("orca", new RaceRequirementGroup(new BrandRaceData { requiredManufacturerId = "orca" }, null, null).manuRequired);
		Assert.Equal(250, new RaceRequirementGroup(new ModifiedRaceData { maxRating = 250 }, null, null).ratingRequired);
	}
}
