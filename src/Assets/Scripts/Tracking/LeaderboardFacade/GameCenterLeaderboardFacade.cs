/*
 * Leaderboard backed by Unity's Social API, using the same RequestResponse pattern. Each call
 * starts an asynchronous Social request and completes the response in its callback, turning a
 * false or null outcome into an error string. Login has to succeed first, because SubmitScore,
 * GetFriends, GetProfilePicture and GetScores assert that the user is authenticated. SubmitScore
 * also asserts that a Leaderboard id is set. Logout, InviteFriends and app-user friend lists throw
 * NotSupportedException.
 */
using System;
using System.Linq;
using UnityEngine;

public class GameCenterLeaderboardFacade : ILeaderboardFacade
{
	public GameCenterLeaderboardFacade()
	{
	}
	
	private static GameCenterLeaderboardFacade sInstance = null;
	/// <summary>
	/// Created on first access; the public constructor also allows separate instances.
	/// </summary>
	public static GameCenterLeaderboardFacade Instance {
		get {
			if (sInstance == null)
			{
				sInstance = new GameCenterLeaderboardFacade();
			}
			
			return sInstance;
		}
		private set {
			sInstance = value;
		}
	}
	
	/// <summary>
	/// Leaderboard id used by SubmitScore and GetScores.
	/// </summary>
	private string mLeaderboard;
	public string Leaderboard {
		get {
			return mLeaderboard;
		}
		set {
			mLeaderboard = value;
		}
	}
	
	public RequestResponse Login()
	{
		var response = new RequestResponse();
		Social.localUser.Authenticate(success => {
			if (success) {
				// On success the result is an empty string, not null.
				response.ResultCallback(null, string.Empty);
			} else {
				response.ResultCallback("Could not authenticate", null);
			}
		});
		return response;
	}
	
	public RequestResponse Logout()
	{
		// Not supported
		throw new NotSupportedException();
	}
	
	public RequestResponse SubmitScore(int score)
	{
		Util.AssertTrue(Social.localUser.authenticated, "User must be authenticated first");
		Util.AssertTrue(mLeaderboard != null, "Leaderboard must be assigned before submitting score");
		
		var response = new RequestResponse();
		Social.ReportScore(score, mLeaderboard, success => {
			if (success) {
				response.ResultCallback(null, string.Empty);
			} else {
				response.ResultCallback("Could not submit score", null);
			}
		});
		return response;
	}
	
	public RequestResponse InviteFriends(string dialogText)
	{
		// Not supported
		throw new NotSupportedException();
	}
	
	public RequestResponse GetFriends(bool isAppUser)
	{
		Util.AssertTrue(Social.localUser.authenticated, "User must be authenticated first");
		
		if (isAppUser) {
			// Not supported natively
			throw new NotSupportedException("isAppUser not supported");
		}
		
		var response = new RequestResponse();
		Social.localUser.LoadFriends(success => {
			if (success) {
				// The result is a deferred sequence of (id, userName) tuples built from
				// localUser.friends.
				response.ResultCallback(null, Social.localUser.friends.Select(user => Tuples.Create(user.id, user.userName)));
			} else {
				response.ResultCallback("Could not fetch friends list", null);
			}
		});
		return response;
	}
	
	public RequestResponse GetProfilePicture(string uid)
	{
		Util.AssertTrue(Social.localUser.authenticated, "User must be authenticated first");
		
		var response = new RequestResponse();
		Social.LoadUsers(new string[] { uid }, userProfiles => {
			if (userProfiles != null) {
				// Single expects exactly one profile back for the one requested id.
				response.ResultCallback(null, userProfiles.Single().image);
			} else {
				response.ResultCallback("Error loading user profile picture", null);
			}
		});
		return response;
	}
	
	public RequestResponse GetScores(string uid)
	{
		Util.AssertTrue(Social.localUser.authenticated, "User must be authenticated first");
		
		var response = new RequestResponse();
		Social.LoadScores(mLeaderboard, scores => {
			if (scores != null) {
				// Keeps only the scores for the given uid, as (userID, value, date) tuples; the
				// filter runs when the result is enumerated.
				response.ResultCallback(null, scores.Where(score => score.userID == uid).Select(score => Tuples.Create(score.userID, score.value, score.date)));
			} else {
				response.ResultCallback("Error retrieving the scores", null);
			}
		});
		return response;
	}
}
