using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.Impl;

public static class GCHelper {
	#region Constantes
	public const string ACHIEVEMENT_PREFIX = "zombieslayer_achievement";
	private const string ACHIEVEMENT_FORMAT = "{0}-{1}";
	#endregion
	
	#region Campos
	#endregion
	
	#region Construtores
	static GCHelper(){
	}
	#endregion
	
	#region Métodos Estáticos
	
	private static void HandleFacebookLoginCheckerConnectivityChanged(
		object sender, System.EventArgs e
	) {
	}
	
	public static void Login(Action<bool> callback) {
		Social.localUser.Authenticate(callback);
	}

	#region Achievements
	private static IEnumerable<IAchievement> GetStartedAchievements() {
		yield return null;
	}
	
	public static void LoadAchievements(Action<IAchievement[]> callback) {
		callback.Invoke(null);
	}

	private static IAchievement[] Merge(IAchievement[] left, IAchievement[] right) {
		return null;
	}

	public static void ReportProgress(int index, double progress) {
	}

	private static void ReportProgress(string id, double progress) {
	}

	private static void SaveInPlayerPrefs(int index, double progress) {
	}

	private static void SaveInPlayerPrefs(string id, double progress) {
	}

	public static void ShowAchievements() {
	}

	#endregion

	#endregion
}
