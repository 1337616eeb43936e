/*
 * Bridges Unity's Social API for the leaderboard and achievements. Progress that cannot be
 * reported is kept in PlayerPrefs under an id built from the prefix and the achievement index.
 * ReportProgress sends progress when online and authenticated and stores it otherwise; a
 * successful send deletes the stored key. After login, and on each connectivity change while
 * authenticated, the platform's achievements are merged with stored ones and every merged entry is
 * reported again.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.Impl;

public static class GCHelper {
	#region Constantes
	public const string ACHIEVEMENT_PREFIX = "zombieslayer_achievement";
	private const string ACHIEVEMENT_FORMAT = "{0}-{1}";
	private const string LEADERBOARD_ID = "zombieslayer_leaderboard";
	#endregion
	
	#region Campos
	#endregion
	
	#region Construtores
	/// <summary>
	/// Runs before the first GCHelper use, setting the leaderboard id and the retry subscription
	/// once.
	/// </summary>
	static GCHelper(){
		GameCenterLeaderboardFacade.Instance.Leaderboard = LEADERBOARD_ID;
		FacebookLoginChecker.ConnectivityChanged += HandleFacebookLoginCheckerConnectivityChanged;
	}
	#endregion
	
	#region Métodos Estáticos
	
	private static void HandleFacebookLoginCheckerConnectivityChanged(
		object sender, System.EventArgs e
	) {
		if(FacebookLoginChecker.Online && Social.localUser.authenticated) {
			LoadAchievements(achievements => {
				foreach(IAchievement achievement in achievements) {
					ReportProgress(achievement.id, achievement.percentCompleted);
				}
			});
		}
	}
	
	public static void Login(Action<bool> callback) {
		Social.localUser.Authenticate(success => {
			HandleFacebookLoginCheckerConnectivityChanged(null, EventArgs.Empty);
			callback(success);
		});
	}

	#region Achievements
	/// <summary>
	/// Checks indices 0 to ACHIEVEMENTS.Length - 1 and yields only those with a stored key. For
	/// example, index 3 gives "zombieslayer_achievement-3".
	/// </summary>
	private static IEnumerable<IAchievement> GetStartedAchievements() {
		for(int index = 0; index < TrackingSystem.ACHIEVEMENTS.Length; index++) {
			string id = string.Format(ACHIEVEMENT_FORMAT, ACHIEVEMENT_PREFIX, index);
			if(PlayerPrefs.HasKey(id)) {
				yield return new Achievement(id, PlayerPrefs.GetFloat(id));
			}
		}
	}
	
	public static void LoadAchievements(Action<IAchievement[]> callback) {
		Social.LoadAchievements(achievements => callback.Invoke(Merge(achievements, GetStartedAchievements().ToArray())));
	}

	/// <summary>
	/// left holds the platform's entries. For an id in both lists, the kept entry is updated in
	/// place to the higher percentage, so 40 and 75 give 75.
	/// </summary>
	private static IAchievement[] Merge(IAchievement[] left, IAchievement[] right) {
		List<IAchievement> merged = new List<IAchievement>(left);
		foreach(IAchievement achievement in right) {
			IAchievement kept = merged.Find(item => item.id == achievement.id);
			if(kept == null) {
				merged.Add(achievement);
			}
			else {
				kept.percentCompleted = Math.Max(kept.percentCompleted, achievement.percentCompleted);
			}
		}
		return merged.ToArray();
	}

	public static void ReportProgress(int index, double progress) {
		if(FacebookLoginChecker.Online && Social.localUser.authenticated) {
			ReportProgress(string.Format(ACHIEVEMENT_FORMAT, ACHIEVEMENT_PREFIX, index), progress);
		}
		else {
			SaveInPlayerPrefs(index, progress);
		}
	}

	private static void ReportProgress(string id, double progress) {
		// On failure the progress is stored, to be retried on the next login or connectivity
		// change.
		Social.ReportProgress(id, progress, success => {
			if(success) {
				PlayerPrefs.DeleteKey(id);
			}
			else {
				SaveInPlayerPrefs(id, progress);
			}
		});
	}

	private static void SaveInPlayerPrefs(int index, double progress) {
		SaveInPlayerPrefs(string.Format(ACHIEVEMENT_FORMAT, ACHIEVEMENT_PREFIX, index), progress);
	}

	private static void SaveInPlayerPrefs(string id, double progress) {
		// Stored as float, so double precision beyond float's range is lost.
		PlayerPrefs.SetFloat(id, (float)progress);
	}

	public static void ShowAchievements() {
		Social.ShowAchievementsUI();
	}

	#endregion

	#endregion
}
