/*
 * Counts achievement events in PlayerPrefs and reports percentage progress to GCHelper; names not
 * in ACHIEVEMENTS are ignored.
 */
using System;
using UnityEngine;

public class TrackingSystem
{
	public static readonly string[] ACHIEVEMENTS = new string[] { "Kill-" + Strings.ObjectNames.CAT_CLONE, "Kill-10k-" + Strings.ObjectNames.CAT_CLONE, "Kill-" + Strings.ObjectNames.ZIGZAG_CLONE, "Kill-" + Strings.ObjectNames.MISSILE_CLONE, "Firework-" + Strings.ObjectNames.CAT_CLONE, "UseAtomic", "UpgradeGoldenCat", "UpgradeSuperMouse", "UpgradeCatFrenzy", "UpgradeAllPowers" };
	/// <summary>
	/// The goal for the ACHIEVEMENTS entry at the same index, so both arrays must stay aligned.
	/// </summary>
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
		// Capped at 100: against a goal of 50, the 25th event reports 50.0 and the 60th reports
		// 100.
		GCHelper.ReportProgress(index, Math.Min(100.0, count * 100.0 / GOALS[index]));
	}
}
