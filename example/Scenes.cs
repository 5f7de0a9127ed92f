// The scenes, built in code as the engine builds them from its scene assets: every object is made
// inactive, set up, then switched on, so Awake sees its fields set.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Scenes
{
	static readonly List<GameObject> roots = new List<GameObject>();
	static Func<IEnumerable<string>> status = Enumerable.Empty<string>;

	public static void Register()
	{
		Host.RegisterScene("GameSceneExample", () => Build(Game));
	}

	public static IEnumerable<string> Status()
	{
		return status();
	}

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

	static void Game()
	{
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
		wake.color = new Color(1, 1, 1, 0);
		wake.spindrift = Add<ParticleSystem>("Spindrift", boat);
		wake.leftKilwater = Add<ParticleSystem>("Left Kilwater", boat);
		wake.rightKilwater = Add<ParticleSystem>("Right Kilwater", boat);
		wake.foam = Add<ParticleSystem>("Foam", boat);
		wake.tail = Add<ParticleSystem>("Tail", boat);
		wake.shadow = Add<ParticleSystem>("Shadow", boat);

		var water = Add<WaterControler>("Sea");
		water.target = boat.transform;
		water.waterPlanes = Enumerable.Range(0, 4).Select(i => Obj("Water " + i, water.gameObject).transform).ToArray();
		for (int i = 0; i < 4; i++) water.waterPlanes[i].position = new Vector3(0, 0, i * 100);
		vessel.water = water;

		var buoys = Add<BuoyController>("Buoys");
		buoys._Amplitude = 0.5f;
		buoys._ShakeWindspeed = 1;
		buoys.xWave = 5;
		buoys.zWave = 5;
		buoys.buoys = Enumerable.Range(0, 3).Select(i => Obj("Buoy " + i, buoys.gameObject).transform).ToArray();
		for (int i = 0; i < 3; i++) buoys.buoys[i].position = new Vector3(i % 2 == 0 ? 5 : -5, 0, 20 + i * 15);

		GameObject camera = Obj("Main Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<GameCamera>();
		Add<SeaController>("Sea Controller").waterPlanes = new[] { water };
		Add<MemoryTester>("Memory Tester");
		var particles = Obj("Particle Test");
		particles.AddComponent<ParticleTestScript>().particles = particles.AddComponent<ParticleSystem>();

		status = () => new[]
		{
			string.Format("boat: rotation {0}, lift {1:F0}, gear {2}, started {3}", boat.transform.rotation.eulerAngles, body.lastForce.y, car.GearNum, car.started),
			"buoys: " + string.Join(" ", buoys.buoys.Select(b => b.position.y.ToString("F3"))),
			"water planes: " + string.Join(", ", water.waterPlanes.Where(p => p.gameObject.activeSelf).Select(p => p.name)),
			"camera: " + (GameCamera.current ? GameCamera.current.name : "none")
		};
	}
}
