// The scenes, built in code as the engine builds them from its scene assets: every object is made
// inactive, set up, then switched on, so Awake sees its fields set.
using System;
using System.Collections.Generic;
using System.Linq;
using Menu.PlayerInfo;
using TMPro;
using UnityEngine;

/// <summary>The host's scenes; the tests load them too.</summary>
public static class Scenes
{
	/// <summary>
	/// The top-level objects of the scene being built; they stay inactive until Build switches them
	/// on.
	/// </summary>
	static readonly List<GameObject> roots = new List<GameObject>();
	/// <summary>
	/// Gives the scene's extra status lines for each print. Each builder may replace it, and Build
	/// resets it, so an old scene's lines never show.
	/// </summary>
	static Func<IEnumerable<string>> status = Enumerable.Empty<string>;

	/// <summary>
	/// Each level name is paired with its builder, always wrapped in Build.
	/// </summary>
	public static void Register()
	{
		Host.RegisterScene("Loader", () => Build(Loader));
		Host.RegisterScene("MenuSceneExample", () => Build(Menu));
		Host.RegisterScene("GameSceneExample", () => Build(Game));
	}

	public static IEnumerable<string> Status()
	{
		return status();
	}

	/// <summary>
	/// Clears what the previous scene left in roots and status, runs the builder, and only then
	/// activates the roots. Children are never deactivated themselves, so they wake together with
	/// their root.
	/// </summary>
	static void Build(Action build)
	{
		roots.Clear();
		status = Enumerable.Empty<string>;
		build();
		foreach (GameObject root in roots) root.SetActive(true);
	}

	static GameObject Obj(string name, GameObject parent = null)
	{
		var obj = new GameObject(name);
		// A child stays active and is not added to roots; only a parentless object is switched off
		// and collected for Build to activate.
		if (parent)
		{
			obj.transform.parent = parent.transform;
		}
		else
		{
			obj.SetActive(false);
			roots.Add(obj);
		}
		return obj;
	}

	static T Add<T>(string name, GameObject parent = null) where T : Component
	{
		return Obj(name, parent).AddComponent<T>();
	}

	/// <summary>
	/// NavigationManager moves only among selectable items of the highest priority. Popup buttons
	/// built with 3 therefore outrank the default 1 while they are selectable.
	/// </summary>
	static MenuButton Button(string name, GameObject parent, GameObject target, string action, string argument = null, int priority = 1)
	{
		var button = Add<MenuButton>(name, parent);
		button.target = target;
		button.action = action;
		button.argument = argument;
		button.priority = priority;
		return button;
	}

	/// <summary>
	/// The label goes on the button's own object, so the button's text is shown there.
	/// </summary>
	static T Label<T>(MenuButton button) where T : Component
	{
		return button.gameObject.AddComponent<T>();
	}

	static void Menu()
	{
		GameObject menu = Obj("Menu");
		var control = menu.AddComponent<MenuControl>();
		// The arguments must match the pane object names, because ShowPane compares each pane's
		// name with the argument.
		Button("Options button", menu, menu, "ShowPane", "Options");
		Button("Profile button", menu, menu, "ShowPane", "Profile");
		Button("Map button", menu, menu, "ShowPane", "Map");
		// Funds is a root of its own, with Cash and Premium as children.
		control.fundsDisplay = Add<FundsDisplay>("Funds");
		control.fundsDisplay.cashDisplay = Add<AnimatedDisplay>("Cash", control.fundsDisplay.gameObject);
		control.fundsDisplay.premiumDisplay = Add<AnimatedDisplay>("Premium", control.fundsDisplay.gameObject);
		Add<DebugLangButtons>("Debug languages");

		// The option buttons target the pane's own object, so SendMessage calls the pane method
		// named by each action.
		var options = Add<OptionsPane>("Options");
		GameObject o = options.gameObject;
		options.musicLabel = Label<TMPStringLabel>(Button("Music", o, o, "MusicAction"));
		options.musicIcon = Add<SpriteRenderer>("Music icon", o);
		options.soundLabel = Label<TMPStringLabel>(Button("Sound", o, o, "SoundAction"));
		options.soundIcon = Add<SpriteRenderer>("Sound icon", o);
		options.notificationLabel = Label<TMPStringLabel>(Button("Notifications", o, o, "NotificationAction"));
		options.notificationIcon = Add<SpriteRenderer>("Notification icon", o);
		options.freeFuelButton = Button("Free fuel", o, o, "GetFreeFuelAction").gameObject;
		Button("Credits button", o, o, "CreditsAction");
		Button("Restore", o, o, "RestoreAction");
		options.languageButton = Button("English only", o, o, "LanguageAction").gameObject;
		options.GPSLogoutButton = Button("Log out", o, o, "GPSLogOut").gameObject;
		Button("Controls", o, o, "ControlAction");
		options.controlPopup = Obj("Controls popup", o);
		// The close button sits in the popup but targets the pane, which receives
		// CloseControlPopup.
		Button("Close controls", options.controlPopup, o, "CloseControlPopup", null, 3);
		Button("Language", o, o, "LanguageShow");
		options.languagePopup = Obj("Language popup", o);
		// The argument string is the language name that ChangeLanguage receives.
		Button("Deutsch", options.languagePopup, o, "ChangeLanguage", "German", 3);
		Button("English", options.languagePopup, o, "ChangeLanguage", "English", 3);
		Button("Close languages", options.languagePopup, o, "LanguageHide", null, 3);

		var profile = Add<ProfilePane>("Profile");
		GameObject p = profile.gameObject;
		profile.playerNameField = Label<OnScreenKeyboardField>(Button("Name", p, p, "NameAction"));
		profile.carsOwnedDisplay = Add<SpritableTextMeshPro>("Cars owned", p);
		profile.quarterTimeDisplay = Add<SpritableTextMeshPro>("Best quarter mile", p);
		profile.halfTimeDisplay = Add<SpritableTextMeshPro>("Best half mile", p);
		profile.totalDistanceDisplay = Add<SpritableTextMeshPro>("Total distance", p);
		profile.totalCashDisplay = Add<SpritableTextMeshPro>("Total cash", p);
		profile.totalPremiumDisplay = Add<SpritableTextMeshPro>("Total premium", p);
		profile.carList = Obj("Car list", p).transform;
		profile.carSlot = Obj("Car slot", p).transform;
		// Five tier items, for tiers 1 to 5, the same count as ProfileData.tierBestTimes returns.
		for (int tier = 1; tier <= 5; tier++)
		{
			var item = Add<ProfileTierItem>("Tier " + tier, p);
			item.quarterLabel = Add<SpritableTextMeshPro>("Tier " + tier + " quarter mile", item.gameObject);
			item.halfLabel = Add<SpritableTextMeshPro>("Tier " + tier + " half mile", item.gameObject);
			profile.tierItems.Add(item);
		}

		// The map is a plain Pane. Its tier holds one race item, and MapTier.Start appends the
		// mechanic item at run time.
		var map = Add<Pane>("Map");
		var mapTier = Add<MapTier>("Tier 1 map", map.gameObject);
		mapTier.roller = Add<Roller>("Map roller", map.gameObject);
		var race = Add<MapItem>("Docks race", mapTier.gameObject);
		// The race button targets its own item's object, so ButtonAction goes to the MapItem.
		race.menuButton = Button("Race at the docks", race.gameObject, race.gameObject, "ButtonAction");
		mapTier.items = new[] { race };

		control.mechanicPane = Add<MechanicPane>("Mechanic");
		control.mechanicPane.videoButton = Button("Watch video", control.mechanicPane.gameObject, control.mechanicPane.gameObject, "WatchVideo").gameObject;
		// The mechanic pane is listed here so ShowMechanic can open it by its name "Mechanic".
		control.panes = new Pane[] { options, profile, map, control.mechanicPane };
		control.creditsWindow = Add<CreditsWindow>("Credits window");
		control.creditsWindow.label = Add<TextMeshPro>("Credits", control.creditsWindow.gameObject);
		// The VerticalRoller sits on the label's object, the text it scrolls.
		control.creditsWindow.roller = control.creditsWindow.label.gameObject.AddComponent<VerticalRoller>();
		control.agentWindow = Add<AgentWindow>("Agent window");
		GameObject a = control.agentWindow.gameObject;
		control.agentWindow.labelDisplay = Add<StringLabel>("Agent title", a);
		control.agentWindow.bodyDisplay = Add<TMPStringLabel>("Agent body", a);
		control.agentWindow.buttonLabelDisplay = Label<StringLabel>(Button("Agent button", a, a, "ButtonPressed"));

		// The lambda is read at each print, so the active panes and save values are current every
		// time.
		status = () => new[]
		{
			"panes: " + string.Join(", ", control.panes.Where(pane => pane.gameObject.activeSelf).Select(pane => pane.name)),
			string.Format("save: fuel {0}, cash {1}, premium {2}, name {3}", PlayerData.Fuel, PlayerData.Cash, PlayerData.PremiumCurrency, PlayerData.Name)
		};
	}

	/// <summary>
	/// The loader scene has two roots: the loader itself and a spinner.
	/// </summary>
	static void Loader()
	{
		Add<LoaderExample>("Loader");
		Add<GFXLoader>("Spinner");
	}

	static void Game()
	{
		Add<RaceControl>("Race");
		// The boat starts at height 0.22. Its three gear factors are 0.5, 1 and 1.5, and Shift
		// stops at GearNum 2.
		GameObject boat = Obj("Boat");
		boat.transform.position = new Vector3(0, 0.22f, 0);
		var body = boat.AddComponent<Rigidbody>();
		var car = boat.AddComponent<Car>();
		car.accelerationFactors = new[] { 0.5f, 1f, 1.5f };
		var vessel = boat.AddComponent<BoatController>();
		vessel.rigidbody = body;
		vessel.model = car;
		vessel.heightAboveWater = 1;
		var wake = boat.AddComponent<WaterParticleController>();
		// The wake colour starts fully transparent, with alpha 0.
		wake.color = new Color(1, 1, 1, 0);
		wake.spindrift = Add<ParticleSystem>("Spindrift", boat);
		wake.leftKilwater = Add<ParticleSystem>("Left Kilwater", boat);
		wake.rightKilwater = Add<ParticleSystem>("Right Kilwater", boat);
		wake.foam = Add<ParticleSystem>("Foam", boat);
		wake.tail = Add<ParticleSystem>("Tail", boat);
		wake.shadow = Add<ParticleSystem>("Shadow", boat);

		var water = Add<WaterControler>("Sea");
		water.target = boat.transform;
		// Four water planes placed 100 apart along z: at 0, 100, 200 and 300.
		water.waterPlanes = Enumerable.Range(0, 4).Select(i => Obj("Water " + i, water.gameObject).transform).ToArray();
		for (int i = 0; i < 4; i++) water.waterPlanes[i].position = new Vector3(0, 0, i * 100);
		vessel.water = water;

		var buoys = Add<BuoyController>("Buoys");
		buoys._Amplitude = 0.5f;
		buoys._ShakeWindspeed = 1;
		buoys.xWave = 5;
		buoys.zWave = 5;
		buoys.buoys = Enumerable.Range(0, 3).Select(i => Obj("Buoy " + i, buoys.gameObject).transform).ToArray();
		// The buoys alternate sides: buoy 0 at x 5, z 20; buoy 1 at x −5, z 35; buoy 2 at x 5, z
		// 50.
		for (int i = 0; i < 3; i++) buoys.buoys[i].position = new Vector3(i % 2 == 0 ? 5 : -5, 0, 20 + i * 15);

		GameObject camera = Obj("Main Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<GameCamera>();
		// The sea controller gets the single water controller as its only plane.
		Add<SeaController>("Sea Controller").waterPlanes = new[] { water };
		Add<MemoryTester>("Memory Tester");
		var particles = Obj("Particle Test");
		// The test object carries both the script and the particle system it drives.
		particles.AddComponent<ParticleTestScript>().particles = particles.AddComponent<ParticleSystem>();

		// Reports the boat's rotation, the vertical part of the last force on its body, its gear
		// and whether it started. It also lists buoy heights to three decimals, the active water
		// planes and the current camera, or "none".
		status = () => new[]
		{
			string.Format("boat: rotation {0}, lift {1:F0}, gear {2}, started {3}", boat.transform.rotation.eulerAngles, body.lastForce.y, car.GearNum, car.started),
			"buoys: " + string.Join(" ", buoys.buoys.Select(b => b.position.y.ToString("F3"))),
			"water planes: " + string.Join(", ", water.waterPlanes.Where(p => p.gameObject.activeSelf).Select(p => p.name)),
			"camera: " + (GameCamera.current ? GameCamera.current.name : "none")
		};
	}
}
