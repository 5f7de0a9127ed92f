/*
 * Survives scene loads and runs the memory check every 0.5 seconds, first after 0.5.
 */
using UnityEngine;

public class MemoryTester : MonoBehaviour
{
	private void Awake()
	{
		DontDestroyOnLoad(gameObject);
	}

	private void Start()
	{
		InvokeRepeating("TestMemory", 0.5f, 0.5f);
	}

	private void Update()
	{
	}

	private void TestMemory()
	{
		MemoryInfo.CheckMemoryState();
	}
}
