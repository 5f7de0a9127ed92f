using System.Linq;
using UnityEngine;
using Xunit;

public class SeaAndBoatTests : World
{
	/// <summary>
	/// The boat rides 1 unit above the water; its default start height is 0.22.
	/// </summary>
	static BoatController Boat(Car model, float y = 0.22f)
	{
		var boat = Make<BoatController>("Boat");
		boat.rigidbody = boat.gameObject.AddComponent<Rigidbody>();
		boat.model = model;
		boat.heightAboveWater = 1;
		boat.transform.position = new Vector3(0, y, 0);
		return boat;
	}

	[Fact]
	public void BoatPitchesAndRollsOnlyOnceItsCarStarts()
	{
		var car = Make<Car>("Car");
		BoatController withCar = Boat(car);
		// A boat without a model uses its own acceleration, so it pitches in the first second
		// while the boat tied to an unstarted car stays level.
		BoatController withoutModel = Boat(null);
		withoutModel.acceleration = 1;
		Host.Run(1);
		Assert.Equal(Vector3.zero, withCar.transform.rotation.eulerAngles);
		// Euler angles wrap into 0..360, so 350 to 354 is a pitch of 6 to 10 degrees below zero.
		Assert.InRange(withoutModel.transform.rotation.eulerAngles.x, 350f, 354f);

		// UpArrow starts the car; one second later its boat has the same pitch and some roll.
		Press(KeyCode.UpArrow);
		Host.Run(1);
		Vector3 angles = withCar.transform.rotation.eulerAngles;
		Assert.True(car.started);
		Assert.InRange(angles.x, 350f, 354f);
		Assert.NotEqual(0f, angles.z);
	}

	[Fact]
	public void LiftFallsWithHeightAndStopsAboveTheWater()
	{
		BoatController low = Boat(null, -0.42f), middle = Boat(null), high = Boat(null, 1.5f);
		Host.Frame();
		// Lift falls by 2000 over 0.64 units of height (5000 at -0.42, 3000 at 0.22); at 1.5,
		// above the ride height of 1, no force is applied and lastForce stays zero.
		Assert.Equal(5000f, low.rigidbody.lastForce.y, 1f);
		Assert.Equal(3000f, middle.rigidbody.lastForce.y, 1f);
		Assert.Equal(Vector3.zero, high.rigidbody.lastForce);
	}

	[Fact]
	public void BuoysRideTheWaveAroundTheirRestHeight()
	{
		var controller = Make<BuoyController>();
		controller._Amplitude = 0.5f;
		controller._ShakeWindspeed = 1;
		controller.buoys = new[] { new GameObject("Buoy").transform };
		controller.buoys[0].position = new Vector3(5, 2, 20);
		var heights = Enumerable.Range(0, 60).Select(i => { Host.Frame(); return controller.buoys[0].position.y; }).ToList();
		// An amplitude of 0.5 around a rest height of 2 keeps the buoy within 1.5..2.5; the
		// asserts allow 0.1 of slack, and the spread check shows that it does move.
		Assert.All(heights, y => Assert.InRange(y, 1.4f, 2.6f));
		Assert.True(heights.Max() - heights.Min() > 0.05f);
		// The buoy is also turned to 270 degrees on x.
		Assert.Equal(270f, controller.buoys[0].localRotation.eulerAngles.x, 1f);
	}

	[Fact]
	public void OnlyWaterPlanesNearTheTargetStayActive()
	{
		var water = Make<WaterControler>();
		water.target = new GameObject("Boat").transform;
		water.waterPlanes = Enumerable.Range(0, 3).Select(i => new GameObject("Plane").transform).ToArray();
		// Planes at z 0, 149 and 151 put the cut-off between 149 and 151 from the target; at z 290
		// the distances are 290, 141 and 139, so the active set shifts to the last two.
		water.waterPlanes[1].position = new Vector3(0, 0, 149);
		water.waterPlanes[2].position = new Vector3(0, 0, 151);
		Host.Frame();
		Assert.Equal(new[] { true, true, false }, water.waterPlanes.Select(p => p.gameObject.activeSelf));
		water.target.position = new Vector3(0, 0, 290);
		Host.Frame();
		Assert.Equal(new[] { false, true, true }, water.waterPlanes.Select(p => p.gameObject.activeSelf));
	}

	[Fact]
	public void WakeColoursFadeBackToTheirOwn()
	{
		var wake = Make<WaterParticleController>();
		// The wake colour has alpha 0, so the first frame gives every system its own red with
		// alpha 0, and the tail starts hidden.
		wake.color = new Color(1, 1, 1, 0);
		ParticleSystem[] systems = Enumerable.Range(0, 6).Select(i => Make<ParticleSystem>()).ToArray();
		foreach (ParticleSystem system in systems) system.startColor = new Color(1, 0, 0, 1);
		wake.spindrift = systems[0];
		wake.leftKilwater = systems[1];
		wake.rightKilwater = systems[2];
		wake.foam = systems[3];
		wake.tail = systems[4];
		wake.shadow = systems[5];
		Host.Frame();
		Assert.Equal(new Color(1, 0, 0, 0), wake.leftKilwater.startColor);
		Assert.False(wake.tail.gameObject.activeSelf);

		// StartChangeColor shows the tail; 2.5 s in, the foam's green is at 0.5, and by 5.5 s the
		// alpha is back at 1 and the tail emits at 100.
		wake.StartChangeColor();
		Assert.True(wake.tail.gameObject.activeSelf);
		Host.Run(2.5f);
		Assert.Equal(0.5f, wake.foam.startColor.g, 1);
		Host.Run(3);
		Assert.Equal(1f, wake.rightKilwater.startColor.a, 1);
		Assert.Equal(100f, wake.tail.emissionRate, 0);
	}

	[Fact]
	public void EmissionRateRisesOneASecond()
	{
		var test = Make<ParticleTestScript>();
		test.particles = test.gameObject.AddComponent<ParticleSystem>();
		Host.Run(2);
		// A rate rising by one each second reaches 2 after two seconds.
		Assert.Equal(2f, test.particles.emission.rate.constantMax, 2);
	}

	[Fact]
	public void CurrentCameraIsTheEnabledOneThatDrew()
	{
		var first = Make<Camera>("First");
		first.gameObject.AddComponent<GameCamera>();
		var second = Make<Camera>("Second");
		second.gameObject.AddComponent<GameCamera>();
		second.enabled = false;
		Host.Frame();
		// The second camera is disabled, so the first is current; after swapping which one is
		// enabled, the next frame makes the second current.
		Assert.Same(first, GameCamera.current);
		first.enabled = false;
		second.enabled = true;
		Host.Frame();
		Assert.Same(second, GameCamera.current);
	}

	[Fact]
	public void LoaderSpinsOneTurnThenHides()
	{
		var loader = Make<GFXLoader>();
		Host.Run(0.5f);
		// Half a turn in 0.5 s is 360 degrees a second; after one full turn the loader hides.
		Assert.Equal(180f, loader.transform.localRotation.eulerAngles.y, 0);
		Host.Run(0.5f);
		Assert.False(loader.gameObject.activeSelf);
	}

	[Fact]
	public void DecalTextureIsFoundOrNull()
	{
		Assert.NotNull(new DecalData { textureName = "decal_flames" }.GetTexture());
		Assert.Null(new DecalData { textureName = "missing" }.GetTexture());
		Assert.Null(new DecalData().GetTexture());
	}

	[Fact]
	public void AlphaChangesKeepTheColour()
	{
		var sprite = Make<SpriteRenderer>();
		sprite.color = new Color(0.2f, 0.4f, 0.6f);
		// Only alpha changes; red, green and blue are kept on both the sprite and the material.
		sprite.SetSpriteAlpha(0.4f);
		Assert.Equal(new Color(0.2f, 0.4f, 0.6f, 0.4f), sprite.color);
		var renderer = Make<Renderer>();
		renderer.material.color = new Color(0.1f, 0.2f, 0.3f);
		renderer.SetMaterialAlpha(0);
		Assert.Equal(new Color(0.1f, 0.2f, 0.3f, 0), renderer.material.color);
	}

	[Fact]
	public void SeaPanelDrawsItsSlidersInRange()
	{
		Make<SeaController>();
		Host.Frame();
		// Six sliders are drawn, one of them over 0.001..4, and the third label from the end fixes
		// where the angle label falls in the order.
		Assert.Equal(6, GUI.labels.Count(l => l.StartsWith("slider")));
		Assert.Contains("slider 1 of 0.001..4", GUI.labels);
		Assert.Equal("Therd wave angle", GUI.labels[GUI.labels.Count - 3]);
	}

	[Fact]
	public void MemoryIsCheckedEveryHalfSecond()
	{
		Make<MemoryTester>();
		Host.Run(1.6f);
		// Checks at 0.5, 1.0 and 1.5 s fit into 1.6 s, so three device calls are logged.
		Assert.Equal(3, Host.Log.Count(l => l == "device: com.tb.memorymonitor.MemoryMonitor.checkMemory()"));
	}
}
