/*
 * Wraps the Facebook leaderboard facade in coroutines for login, logout, invites, score reads and
 * submissions, and the friends leaderboard. Each public entry point starts a private IEnumerator
 * through AsyncManager on a MonoBehaviour of the given host. That routine yields the facade's
 * RequestResponse and then reports through the callback. The best score is also kept in
 * PlayerPrefs under the Score- prefix plus the signed-in uid, so a score made offline can be
 * pushed later. The static constructor subscribes to connectivity changes, and the local best is
 * submitted when the device comes online with a profile present.
 */
using System.Collections;
using System.Collections.Generic;
using System;

using UnityEngine;

public static class FBHelper {
	/// <summary>
	/// One leaderboard row. The constructor leaves id null, so callers assign it afterwards; being
	/// a struct, each row is copied when added to a list or array.
	/// </summary>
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
	/// <summary>
	/// The leaderboard array always has this length of 10; unused trailing slots keep default rows.
	/// </summary>
	private const int AMOUNT_OF_ENTRIES = 10;
	#endregion
	
	#region Campos
	/// <summary>
	/// Handles of the latest login and logout coroutines; each new call overwrites the previous
	/// handle.
	/// </summary>
	private static Coroutine mLoginRoutine;
	private static Coroutine mLogoutRoutine;
	#endregion
	
	#region Construtores
	/// <summary>
	/// Runs once before the first use of any FBHelper member, so the connectivity subscription
	/// exists only after FBHelper has been touched.
	/// </summary>
	static FBHelper() {
		FacebookLoginChecker.ConnectivityChanged += HandleFacebookLoginCheckerConnectivityChange;
	}
	public static void Login(GameObject host, Action<bool> callback) {
		mLoginRoutine = AsyncManager.Execute(host.GetComponent<MonoBehaviour>(), () => _Login(callback));
	}
	public static void Logout(GameObject host, Action<bool> callback) {
		mLogoutRoutine = AsyncManager.Execute(host.GetComponent<MonoBehaviour>(), () => _Logout(callback));
	}
	public static void InviteFriends(GameObject host, Action<bool> callback){
		AsyncManager.Execute(host.GetComponent<MonoBehaviour>(), () => _InviteFriends(callback));
	}
	#endregion
	
	#region Métodos Estáticos

	/// <summary>
	/// Uses MainManager's object as coroutine host because no caller object is available inside an
	/// event handler.
	/// </summary>
	private static void HandleFacebookLoginCheckerConnectivityChange(
		object sender, EventArgs e
	) {
		if(FacebookLoginChecker.Online && FacebookLeaderboardFacade.Instance.UserProfile != null) {
			Sync(MainManager.Instance.gameObject);
		}
	}
	
	/// <summary>
	/// Updates the shared Logged flag from the response before the callback runs, so callbacks
	/// already see the new state.
	/// </summary>
	private static IEnumerator _Login(Action<bool> callback) {
		RequestResponse response = FacebookLeaderboardFacade.Instance.Login();
		yield return response;
		FacebookLoginChecker.Logged = response.Error == null;
		callback(response.Error == null);
	}
	

	private static IEnumerator _Logout(Action<bool> callback) {
		RequestResponse response = FacebookLeaderboardFacade.Instance.Logout();
		yield return response;
		callback(response.Error == null);
	}
	

	private static IEnumerator _InviteFriends(Action<bool> callback){
		RequestResponse response = FacebookLeaderboardFacade.Instance.InviteFriends(Strings.FacebookStrings.MESSAGE);
		yield return response;
		callback(response.Error == null);
	}
	
	/// <summary>
	/// Without a profile the key becomes the bare prefix, so a score made while logged out lands in
	/// a slot separate from any user's.
	/// </summary>
	private static string GetUidOrDefault() {
		FacebookLeaderboardFacade.FacebookProfile profile = FacebookLeaderboardFacade.Instance.UserProfile;
		return profile != null ? profile.Uid : string.Empty;
	}
	
	public static int GetLocalScore() {
		return PlayerPrefs.GetInt(SCORE_PREFIX + GetUidOrDefault(), 0);
	}
	
	private static void SetLocalScore(int score) {
		PlayerPrefs.SetInt(SCORE_PREFIX + GetUidOrDefault(), score);
		PlayerPrefs.Save();
	}
	
	public static void GetPlayerScore(GameObject host, Action<int> callback) {
		AsyncManager.Execute(host.GetComponent<MonoBehaviour>(), () => _GetPlayerScore(callback));
	}
	
	private static IEnumerator _GetPlayerScore(Action<int> callback) {
		RequestResponse response = FacebookLeaderboardFacade.Instance.GetScores(GetUidOrDefault());
		yield return response;
		// The remote value is -1 on error or with no entries, and the local value defaults to 0.
		// For example, with remote -1 and local 0 the callback receives 0; with remote 300 and
		// local 500 it receives 500.
		callback(Math.Max(_GetScoreFromResponseStruct(response), GetLocalScore()));
	}
	
	public static void Sync(GameObject host) {
		AsyncManager.Execute(host.GetComponent<MonoBehaviour>(), _Sync);
	}
	
	private static IEnumerator _Sync() {
		// Pushes the stored local best and ignores the outcome.
		yield return _SubmitScore(GetLocalScore(), delegate(bool success) {});
	}
	
	/// <summary>
	/// Returns -1 on error or empty data; otherwise it returns the largest "score" field, so
	/// entries of 120 and 300 give 300.
	/// </summary>
	private static int _GetScoreFromResponseStruct(RequestResponse response) {
		int score = -1;
		if(response.Error == null) {
			foreach(Hashtable entry in (ArrayList)((Hashtable)response.Result)["data"]) {
				score = Math.Max(score, Convert.ToInt32(entry["score"]));
			}
		}
		return score;
	}


	/// <summary>
	/// The local best only ever rises, and the submission sends that stored best rather than the
	/// argument. For example, with local 500 and score 300, 500 is sent.
	/// </summary>
	public static void SubmitScore(GameObject host, int score, Action<bool> callback) {
		if(score > GetLocalScore()) {
			SetLocalScore(score);
		}
		AsyncManager.Execute(host.GetComponent<MonoBehaviour>(), () => _SubmitScore(GetLocalScore(), callback));
	}
	
	/// <summary>
	/// When offline or without a profile, reports false and makes no request. The score is posted
	/// only when the remote best is lower. If the remote best is equal or higher, the callback
	/// reflects the GetScores response alone.
	/// </summary>
	private static IEnumerator _SubmitScore(int score, Action<bool> callback) {
		if(!FacebookLoginChecker.Online || FacebookLeaderboardFacade.Instance.UserProfile == null) {
			callback(false);
			yield break;
		}
		RequestResponse response = FacebookLeaderboardFacade.Instance.GetScores(GetUidOrDefault());
		yield return response;
		if(response.Error == null && _GetScoreFromResponseStruct(response) < score) {
			response = FacebookLeaderboardFacade.Instance.SubmitScore(score);
			yield return response;
		}
		callback(response.Error == null);
	}
	
	public static void GetAllScores(
		GameObject host,
		Action<LeaderboardEntry[], int, int> callback
	) {
		AsyncManager.Execute(host.GetComponent<MonoBehaviour>(), () => _GetAllScores(callback));
	}
	

	/// <summary>
	/// Expects a signed-in profile, because profile is read before the friends request and its Name
	/// is dereferenced after it.
	/// </summary>
	private static IEnumerator _GetAllScores(
		Action<LeaderboardEntry[], int, int> callback
	) {
		FacebookLeaderboardFacade.FacebookProfile profile = FacebookLeaderboardFacade.Instance.UserProfile;
		RequestResponse response = FacebookLeaderboardFacade.Instance.GetFriends(true);
		yield return response;
		if(response.Error != null) {
			callback(null, 0, 0);
			yield break;
		}
		
		List<LeaderboardEntry> entries = new List<LeaderboardEntry>();
		LeaderboardEntry player = new LeaderboardEntry(profile.Name, 0);
		player.id = profile.Uid;
		// The closure captures the local player variable, so the points land in it before the Add
		// below copies the struct. Adding before this yield would store 0 points.
		yield return _GetPlayerScore(delegate(int points) { player.points = points; });
		entries.Add(player);
		
		// Friends are queried one at a time, each with its own request awaited before the next.
		foreach(Hashtable friend in (ArrayList)response.Result) {
			LeaderboardEntry entry = new LeaderboardEntry(friend["name"].ToString(), 0);
			entry.id = friend["uid"].ToString();
			RequestResponse scores = FacebookLeaderboardFacade.Instance.GetScores(entry.id);
			yield return scores;
			// A friend with no score or a failed request shows 0, because Max(0, -1) is 0.
			entry.points = Math.Max(0, _GetScoreFromResponseStruct(scores));
			entries.Add(entry);
		}
		
		// Sorts descending: returning y minus x puts 300 before 120.
		entries.Sort(delegate(LeaderboardEntry x, LeaderboardEntry y) { return y.points - x.points; });
		// The player row is always added, so amount is at least 1 and leaderboard[amount - 1] is
		// the lowest copied row. The callback gets the rows, that lowest score and the row count.
		int amount = Math.Min(entries.Count, AMOUNT_OF_ENTRIES);
		LeaderboardEntry[] leaderboard = new LeaderboardEntry[AMOUNT_OF_ENTRIES];
		entries.CopyTo(0, leaderboard, 0, amount);
		callback(leaderboard, leaderboard[amount - 1].points, amount);
	}
	
	/// <summary>
	/// Returns the routine for the caller to run. The loading indicator is disabled whether or not
	/// the picture arrived.
	/// </summary>
	public static IEnumerator LoadPhoto(string uid, ScorePosition script) {
		RequestResponse response = FacebookLeaderboardFacade.Instance.GetProfilePicture(uid);
		yield return response;
		if(response.Error == null) {
			script.Photo.material.mainTexture = (Texture2D)response.Result;
		}
		script.DisableLoading();
	}	

	/// <summary>
	/// Opens a feed dialog; the result or error is only written to the log.
	/// </summary>
	public static void ShareOnFacebook(
		string msg,
		string link,
		string name,
		string picture,
		string caption
	) {
		FacebookFacade.Instance.ShowDialog(
			DialogType.Feed,
			new { message = msg, link = link, name = name, picture = picture, caption = caption },
			new FacebookAsyncHandler((error, result) => Debug.Log(error ?? FacebookFacade.ToString(result)))
		);
	}
	
	#endregion

}
