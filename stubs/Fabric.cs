// Stand-in for the Fabric audio middleware: posted events are logged for the host; a group's mute is kept as state.
using System.Collections.Generic;
using UnityEngine;

namespace Fabric
{
	public class EventManager
	{
		public static readonly EventManager Instance = new EventManager();
		public readonly HashSet<string> mutedGroups = new HashSet<string>();

		public void PostEvent(string eventName)
		{
			Host.Log.Add("audio: " + eventName);
		}

		public void MuteGroup(string group, bool mute)
		{
			if (mute) mutedGroups.Add(group);
			else mutedGroups.Remove(group);
		}
	}
}
