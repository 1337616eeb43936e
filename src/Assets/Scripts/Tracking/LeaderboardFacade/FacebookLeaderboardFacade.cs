/*
 * Facebook-backed leaderboard behind a singleton created on first access. Its constructor restores
 * the last profile from PlayerPrefs, so UserProfile is null until a login has been saved. Each
 * call returns a RequestResponse at once and completes it from a FacebookFacade callback. Login
 * chains two calls, logging in and then fetching "me" to build and store the profile; Logout
 * clears both the profile and the stored keys. The remaining requests pass the facade's result
 * through, adding a note on where some errors came from.
 */
using System.Collections;
using UnityEngine;

public class FacebookLeaderboardFacade : ILeaderboardFacade
{	
	/// <summary>
	/// PlayerPrefs keys for the saved profile; CreateFromPlayerPrefs returns a profile only when
	/// both keys exist.
	/// </summary>
	private const string PP_UID_KEY = "FacebookProfile::Uid";
	private const string PP_NAME_KEY = "FacebookProfile::Name";
	
	private FacebookLeaderboardFacade()
	{
		UserProfile = FacebookLeaderboardFacade.FacebookProfile.CreateFromPlayerPrefs();
	}
	
	private static FacebookLeaderboardFacade sInstance = null;
	public static FacebookLeaderboardFacade Instance
	{
		get {
			if (sInstance == null)
			{
				sInstance = new FacebookLeaderboardFacade();
			}
			
			return sInstance;
		}
		private set {
			sInstance = value;
		}
	}
	
	/// <summary>
	/// Null when no profile is stored or after Logout; otherwise set by a completed Login.
	/// </summary>
	public FacebookProfile UserProfile {
		get;
		private set;
	}
	
	public void SaveToPlayerPrefs(FacebookProfile user)
	{
		PlayerPrefs.SetString(PP_UID_KEY, user.Uid);
		PlayerPrefs.SetString(PP_NAME_KEY, user.Name);
		// Writes the prefs to storage right away instead of waiting for the application to quit.
		PlayerPrefs.Save();
	}
	
	public void RemoveFromPlayerPrefs()
	{
		PlayerPrefs.DeleteKey(PP_UID_KEY);
		PlayerPrefs.DeleteKey(PP_NAME_KEY);
		PlayerPrefs.Save();
	}
	
	public RequestResponse Login(bool force, params Permission[] permissions)
	{
		Util.AssertTrue(permissions != null, "'permissions' must be non-null");
		
		// The permissions are OR-ed into one flag value that starts at zero, so an empty array
		// requests no flags.
		Permission permission = 0;
		foreach (Permission item in permissions) {
			permission |= item;
		}
		
		RequestResponse response = new RequestResponse();
		FacebookFacade.Instance.Login(permission, new FacebookAsyncHandler((error, result) => {
			// The login error comes from the handler's error first, otherwise from the result;
			// either one ends the request with a labelled message.
			if (error != null || FacebookFacade.GetError(result) != null) {
				response.ResultCallback("at Login: " + (error ?? FacebookFacade.GetError(result)), null);
				return;
			}
			// The response completes only after this second call, so a caller waiting on
			// IsFinished sees the stored profile.
			FacebookFacade.Instance.Api("me", new FacebookAsyncHandler((meerror, meresult) => {
				if (meerror != null) {
					response.ResultCallback("at Api(me): " + meerror, null);
					return;
				}
				// Expects meresult to be a Hashtable with id and name entries; the login result,
				// not the profile, is what gets reported.
				UserProfile = new FacebookProfile(((Hashtable)meresult)["id"].ToString(), ((Hashtable)meresult)["name"].ToString());
				SaveToPlayerPrefs(UserProfile);
				response.ResultCallback(null, result);
			}));
		}));
		return response;
	}
	
	public RequestResponse Login()
	{
		// Shorthand that sets force and passes a fixed permission value built from two bit shifts.
		return Login(/* force */ true, (Permission)((1L << 46) | (1L << 23)));
	}
	
	public RequestResponse Logout()
	{
		RequestResponse response = new RequestResponse();
		FacebookFacade.Instance.LogOut(new FacebookAsyncHandler((error, result) => {
			// Clears the profile and the stored keys, then reports the facade's error and result
			// as received.
			Util.AssertTrue(error == null && FacebookFacade.GetError(result) == null, "Unexpected error ocurred during logout");
			
			UserProfile = null;
			RemoveFromPlayerPrefs();
			response.ResultCallback(error, result);
		}));
		return response;
	}
	
	public RequestResponse SubmitScore(int score)
	{
		RequestResponse response = new RequestResponse();
		FacebookFacade.Instance.PostScore(score, new FacebookAsyncHandler(response.ResultCallback));
		return response;
	}
	
	public RequestResponse InviteFriends(string dialogText)
	{
		RequestResponse response = new RequestResponse();
		FacebookFacade.Instance.ShowDialog(DialogType.Requests, new { title = dialogText }, new FacebookAsyncHandler(response.ResultCallback));
		return response;
	}
	
	/// <summary>
	/// FQL query for the names and uids of friends who also use the app.
	/// </summary>
	private const string FQL_FRIEND_WITH_APP = @"SELECT name,uid FROM user WHERE is_app_user AND uid IN (SELECT uid2 FROM friend WHERE uid1 = me())";
	
	public RequestResponse GetFriends(bool isAppUser)
	{
		RequestResponse response = new RequestResponse();
		// App users come from the FQL query, which labels its errors and still passes the result;
		// all other friends come from the me/friends graph path.
		if (isAppUser) {
			FacebookFacade.Instance.FqlQuery(FQL_FRIEND_WITH_APP, new FacebookAsyncHandler((fqlerror, fqlresult) => {
				if (fqlerror != null) {
					response.ResultCallback("at FqlQuery(uid): " + fqlerror, fqlresult);
				} else {
					response.ResultCallback(null, fqlresult);
				}
			}));
		} else {
			FacebookFacade.Instance.Api("me/friends", new FacebookAsyncHandler(response.ResultCallback));
		}
		
		return response;
	}
	
	public RequestResponse GetGraphPath(string path)
	{
		RequestResponse response = new RequestResponse();
		FacebookFacade.Instance.Api(path, new FacebookAsyncHandler(response.ResultCallback));
		return response;
	}
	
	public RequestResponse GetProfilePicture(string uid)
	{
		// Example: uid "123" requests the graph path "123/picture".
		return GetGraphPath(uid + "/picture");
	}
	
	public RequestResponse GetScores(string uid)
	{
		return GetGraphPath(uid + "/scores");
	}

	public class FacebookProfile
	{
		public FacebookProfile(string uid, string name)
		{
			Util.AssertTrue(uid != null, "'uid' must be non-null");
			Util.AssertTrue(name != null, "'name' must be non-null");
			
			Uid = uid;
			Name = name;
		}
		
		public string Uid {
			get;
			private set;
		}
		public string Name {
			get;
			private set;
		}
		
		public static FacebookLeaderboardFacade.FacebookProfile CreateFromPlayerPrefs()
		{
			// Returns null unless both keys exist, so GetString's null default is never used.
			if (!PlayerPrefs.HasKey(PP_UID_KEY) || !PlayerPrefs.HasKey(PP_NAME_KEY)) {
				return null;
			} else {
				return new FacebookProfile(PlayerPrefs.GetString(PP_UID_KEY, null),
										   PlayerPrefs.GetString(PP_NAME_KEY, null));
			}
		}
	}
}
