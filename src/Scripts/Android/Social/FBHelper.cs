using System.Collections;
using System.Collections.Generic;
using System;

using UnityEngine;

public static class FBHelper {
	public struct LeaderboardEntry {
		public string name;
		public int points;
		public string id;

		public LeaderboardEntry(string nome, int ponto) {
			name = nome;
			points = ponto;
			id = null;
		}
	}
	
	#region Constantes
	// Prefixo utilizado nas chaves do tipo Score-*
	// Utilizado na submissão do score no Facebook.
	private const string SCORE_PREFIX = "Score-";
	private const int AMOUNT_OF_ENTRIES = 10;
	#endregion
	
	#region Campos
	private static Coroutine mLoginRoutine;
	private static Coroutine mLogoutRoutine;
	#endregion
	
	#region Construtores
	static FBHelper() {
	}
	public static void Login(GameObject host, Action<bool> callback) {
	}
	public static void Logout(GameObject host, Action<bool> callback) {
	}
	public static void InviteFriends(GameObject host, Action<bool> callback){
	}
	#endregion
	
	#region Métodos Estáticos

	private static void HandleFacebookLoginCheckerConnectivityChange(
		object sender, EventArgs e
	) {
	}
	
	private static IEnumerator _Login(Action<bool> callback) {
		yield return null;
	}
	

	private static IEnumerator _Logout(Action<bool> callback) {
		yield return null;
	}
	

	private static IEnumerator _InviteFriends(Action<bool> callback){
		yield return null;
	}
	
	private static string GetUidOrDefault() {
		return string.Empty;
	}
	
	public static int GetLocalScore() {
		return 0;
	}
	
	private static void SetLocalScore(int score) {
	}
	
	public static void GetPlayerScore(GameObject host, Action<int> callback) {
	}
	
	private static IEnumerator _GetPlayerScore(Action<int> callback) {
		yield return null;
	}
	
	public static void Sync(GameObject host) {
	}
	
	private static IEnumerator _Sync() {
		yield return null;
	}
	
	private static int _GetScoreFromResponseStruct(RequestResponse response) {
		return -1;
	}


	public static void SubmitScore(GameObject host, int score, Action<bool> callback) {
	}
	
	private static IEnumerator _SubmitScore(int score) {
		yield return null;
	}
	
	public static void GetAllScores(
		GameObject host,
		Action<LeaderboardEntry[], int, int> callback
	) {
	}
	

	private static IEnumerator _GetAllScores(
		Action<LeaderboardEntry[], int, int> callback
	) {
		yield return null;
	}
	
	public static IEnumerator LoadPhoto(string uid, ScorePosition script) {
		yield return null;
	}	

	public static void ShareOnFacebook(
		string msg,
		string link,
		string name,
		string picture,
		string caption
	) {
	}
	
	#endregion

}
