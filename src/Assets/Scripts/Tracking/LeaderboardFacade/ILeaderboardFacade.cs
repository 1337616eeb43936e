/*
 * Shared leaderboard contract; operations return a RequestResponse that finishes later, for
 * callers to poll or yield on.
 */
using UnityEngine;

public interface ILeaderboardFacade
{
	RequestResponse Login();
	RequestResponse Logout();
	RequestResponse SubmitScore(int score);
	RequestResponse InviteFriends(string dialogText);
	
	RequestResponse GetFriends(bool isAppUser);
	
	RequestResponse GetProfilePicture(string uid);
	
	RequestResponse GetScores(string uid);
}
