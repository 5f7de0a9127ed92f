using System.Linq;
using UnityEngine;

/// <summary>
/// One tier of the map: a race item loads the race, the mechanic item opens the mechanic for fuel.
/// </summary>
public class MapTier : MonoBehaviour
{
	public MapItem[] items;
	public Roller roller;

	void Start()
	{
		MapItem mechanic = MapItem.CreateMechanic();
		mechanic.transform.parent = transform;
		items = items.Concat(new[] { mechanic }).ToArray();
		foreach (MapItem item in items)
		{
			item.SetControl(this);
			item.SetRoller(roller);
		}
	}

	public void ItemPressed(MapItem item)
	{
		if (item.type == MapItem.Type.Mechanic)
		{
			MenuControl.instance.ShowMechanic(MechanicPane.Mode.Fuel);
		}
		else
		{
			Application.LoadLevel("GameSceneExample");
		}
	}
}
