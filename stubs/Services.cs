// Stand-ins for the sign-in service (GameServices: signed in until logged out) and the billing service
// (StoreManager: answers unpaid, a restore finds no purchase). Neither is rebuilt.
using UnityEngine;

public static class GameServices
{
	static bool loggedOut;

	public static bool IsPlayerAuthenticated()
	{
		return !loggedOut;
	}

	public static void LogOut()
	{
		loggedOut = true;
		Host.Log.Add("sign-in: logged out");
	}
}

public static class StoreManager
{
	public static void RestorePurchases()
	{
		Host.Log.Add("store: restore found no purchase");
	}
}
