using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game from the host as a phone would, on a fresh save file.
public static class GameRunner
{
	public static void Start()
	{
		Engine.Reset();
		// Each run gets its own prefs file in the temp folder, so no save carries over between
		// tests.
		PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), "zombieslayer-test-" + Guid.NewGuid() + ".prefs");
		Boot();
	}

	// Quits and starts the game again on the same save file.
	public static void Restart()
	{
		// Reset runs between quit and boot, so the file path is kept here and put back afterwards.
		string file = PlayerPrefs.FilePath;
		Engine.Quit();
		Engine.Reset();
		PlayerPrefs.FilePath = file;
		Boot();
	}

	static void Boot()
	{
		// Each of these types must expose a settable static Instance property for this reflection
		// call.
		foreach (Type loop in new[] { typeof(IddictionReadyLoop), typeof(ChartboostCachingLoop), typeof(CodeanimManager) })
			loop.GetProperty("Instance").SetValue(null, new GameObject(loop.Name).AddComponent(loop));
		Program.Start();
		Engine.Run(3f);
	}

	public static void Press(Enums.ButtonType button)
	{
		Program.Command("press", button.ToString());
	}
}
