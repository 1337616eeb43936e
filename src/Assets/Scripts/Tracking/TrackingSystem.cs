using System;
using UnityEngine;

public class TrackingSystem
{
	public static readonly string[] ACHIEVEMENTS = new string[] { "Kill-Cat", "Kill-10k-Cat", "Kill-ZigZag", "Kill-Missile", "Firework-Cat", "UseAtomic", "UpgradeGoldenCat", "UpgradeSuperMouse", "UpgradeCatFrenzy", "UpgradeAllPowers" };
	private static readonly int[] GOALS = new int[] { 100, 10000, 100, 50, 50, 10, 3, 3, 3, 9 };
	private const string COUNT_PREFIX = "TrackingSystem::";

	public static TrackingSystem Instance {
		get;
		private set;
	}

	static TrackingSystem()
	{
		Instance = new TrackingSystem();
	}

	public void TriggerEvent(string eventName, object data)
	{
		int index = Array.IndexOf(ACHIEVEMENTS, eventName);
		if (index < 0)
			return;

		int count = PlayerPrefs.GetInt(COUNT_PREFIX + eventName, 0) + 1;
		PlayerPrefs.SetInt(COUNT_PREFIX + eventName, count);
		GCHelper.ReportProgress(index, Math.Min(100.0, count * 100.0 / GOALS[index]));
	}
}
