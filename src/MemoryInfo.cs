/*
 * Calls checkMemory on a Java class that is created on the first CheckMemoryState call and reused
 * after that.
 */
using UnityEngine;

public class MemoryInfo : MonoBehaviour
{
	private static AndroidJavaClass javaClass;

	private static void Init()
	{
		javaClass = new AndroidJavaClass("com.tb.memorymonitor.MemoryMonitor");
	}

	public static void CheckMemoryState()
	{
		if (javaClass == null)
		{
			Init();
		}
		javaClass.CallStatic("checkMemory");
	}
}
