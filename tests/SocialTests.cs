using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SocialTests
{
	static GameObject Host { get { return MainManager.Instance.gameObject; } }

	static void Start()
	{
		if (FacebookLeaderboardFacade.Instance.UserProfile != null) FacebookLeaderboardFacade.Instance.Logout();
		GameRunner.Start();
		FacebookLoginChecker.Online = true;
		FacebookFacade.Uid = Guid.NewGuid().ToString();
	}

	static void Press(params Enums.ButtonType[] buttons)
	{
		foreach (Enums.ButtonType button in buttons) GameRunner.Press(button);
	}

	static string Text(string name) { return GameObject.Find(name).GetComponent<tk2dTextMesh>().shownText; }

	static string Log(params string[] commands)
	{
		TextWriter out0 = Debug.Out;
		Debug.Out = new StringWriter();
		try
		{
			foreach (string command in commands) Program.Command(command.Split(' ')[0], command.Substring(command.IndexOf(' ') + 1));
			return Debug.Out.ToString();
		}
		finally { Debug.Out = out0; }
	}

	static void Login()
	{
		FBHelper.Login(Host, success => Assert.True(success));
		Engine.Frame(Engine.FRAME_TIME);
	}

	static int PlayerScore()
	{
		int points = -2;
		FBHelper.GetPlayerScore(Host, score => points = score);
		Engine.Frame(Engine.FRAME_TIME);
		return points;
	}

	static double Progress(int index)
	{
		double progress = -1;
		GCHelper.LoadAchievements(achievements => progress = achievements.Where(a => a.id == GCHelper.ACHIEVEMENT_PREFIX + "-" + index).Select(a => a.percentCompleted).DefaultIfEmpty(-1).Single());
		return progress;
	}

	[Fact]
	public void SettingsLoginGivesTheCoinsOnceAndLogoutForgetsTheProfile()
	{
		Start();
		int coins = StorageManager.Instance.GetAmountCoins();
		Press(Enums.ButtonType.MainMenu_Settings, Enums.ButtonType.Settings_LoginLogout);
		Assert.Equal(Strings.FACEBOOK_LOGIN_PRIZE_MSG, Text("TextMessage"));
		Assert.Equal(Strings.LOGOUT, Text("TextLoginLogout"));
		Assert.Equal(coins + 1000, StorageManager.Instance.GetAmountCoins());
		Assert.Equal(FacebookFacade.Uid, FacebookLeaderboardFacade.Instance.UserProfile.Uid);
		Assert.Equal(FacebookFacade.Uid, PlayerPrefs.GetString("FacebookProfile::Uid"));

		Press(Enums.ButtonType.ModalPopup_Ok, Enums.ButtonType.Settings_LoginLogout);
		Assert.Equal(Strings.MESSAGE_LOGOUT_SUCCESSFULL, Text("TextMessage"));
		Assert.Equal(Strings.LOGIN, Text("TextLoginLogout"));
		Assert.Null(FacebookLeaderboardFacade.Instance.UserProfile);
		Assert.False(PlayerPrefs.HasKey("FacebookProfile::Uid"));
		Assert.False(FacebookFacade.Instance.IsLoggedIn);

		Press(Enums.ButtonType.ModalPopup_Ok, Enums.ButtonType.Settings_LoginLogout);
		Assert.Equal(Strings.LOGOUT, Text("TextLoginLogout"));
		Assert.Equal(coins + 1000, StorageManager.Instance.GetAmountCoins());
	}

	[Fact]
	public void TheScoreLayerListsTenPlacesWithThePlayerSortedAmongTheFillers()
	{
		Start();
		Login();
		FBHelper.SubmitScore(Host, 60000, success => Assert.True(success));
		Press(Enums.ButtonType.MainMenu_Score);
		Engine.Run(1f);
		ScorePosition[] rows = UnityEngine.Object.FindObjectsOfType(typeof(ScorePosition)).Cast<ScorePosition>().OrderByDescending(row => row.transform.position.y).ToArray();
		Assert.Equal(10, rows.Length);
		Assert.Equal(Enumerable.Range(1, 10).Select(i => i.ToString()), rows.Select(row => row.TextPosition.shownText));
		Assert.Equal(new[] { 100000, 75000, 60000, 50000, 30000, 20000, 15000, 10000, 5000, 2500 }, rows.Select(row => int.Parse(row.TextPoints.shownText)));
		Assert.Equal(FacebookFacade.Name, rows[2].TextName.shownText);
		Assert.NotNull(rows[2].Photo.material.mainTexture);
		Assert.True(rows.All(row => !row.LoadingPhoto.activeSelf));
		Assert.Equal(Constantes.POSITION_IN_POOL, GameObject.Find("Loading").transform.position);

		Press(Enums.ButtonType.Score_AllTime);
		Assert.Equal(Constantes.COLOR_SCORE_DISABLED, GameObject.Find("TextThisWeek").GetComponent<tk2dTextMesh>().color);
		Press(Enums.ButtonType.Score_InviteFriends);
		Engine.Run(1f);
		Assert.Equal("CameraScore", LayerManager.GetLastLayer().Name);
	}

	[Fact]
	public void InvitingWhileLoggedOutLogsInInPlaceOfTheQuestion()
	{
		Start();
		Press(Enums.ButtonType.MainMenu_Score, Enums.ButtonType.ModalPopup_No, Enums.ButtonType.Score_InviteFriends);
		Assert.Equal(Strings.MESSAGE_LOG_ON_SUBMIT, Text("TextMessage"));
		Press(Enums.ButtonType.ModalPopup_Yes);
		Assert.Equal(new[] { "CameraScore", "ModalPopupWithButton" }, LayerManager.Layers.Select(layer => layer.Name));
		Assert.Equal(Strings.FACEBOOK_LOGIN_PRIZE_MSG, Text("TextMessage"));
		Assert.NotNull(FacebookLeaderboardFacade.Instance.UserProfile);
	}

	[Fact]
	public void TheBestScoreIsKeptLocallyPostedOnceOnlineAndNeverLowered()
	{
		Start();
		Login();
		FacebookLoginChecker.Online = false;
		bool? posted = null;
		FBHelper.SubmitScore(Host, 500, success => posted = success);
		Engine.Frame(Engine.FRAME_TIME);
		Assert.False(posted);
		Assert.Equal(500, FBHelper.GetLocalScore());
		Assert.Equal(500, PlayerScore());

		FacebookLoginChecker.Online = true;
		Engine.Frame(Engine.FRAME_TIME);
		RequestResponse scores = FacebookLeaderboardFacade.Instance.GetScores(FacebookFacade.Uid);
		Assert.Contains("\"score\": 500", FacebookFacade.ToString(scores.Result));

		FBHelper.SubmitScore(Host, 300, success => posted = success);
		Engine.Frame(Engine.FRAME_TIME);
		Assert.True(posted);
		Assert.Equal(500, FBHelper.GetLocalScore());
		Assert.Contains("\"score\": 500", FacebookFacade.ToString(FacebookLeaderboardFacade.Instance.GetScores(FacebookFacade.Uid).Result));
	}

	[Fact]
	public void OfflineTheLeaderboardAndTheLoginSaySoAndNothingIsAsked()
	{
		Start();
		FacebookLoginChecker.Online = false;
		Press(Enums.ButtonType.MainMenu_Score);
		Assert.Equal(Strings.MESSAGE_USER_OFFLINE, Text("TextMessage"));
		Assert.Empty(UnityEngine.Object.FindObjectsOfType(typeof(ScorePosition)));
		Press(Enums.ButtonType.ModalPopup_Cancel, Enums.ButtonType.Score_Back, Enums.ButtonType.MainMenu_Settings, Enums.ButtonType.Settings_LoginLogout);
		Assert.Equal(Strings.MESSAGE_USER_OFFLINE, Text("TextMessage"));
		Assert.Null(FacebookLeaderboardFacade.Instance.UserProfile);
	}

	[Fact]
	public void ASavedLoginFirstSeenOfflineIsLoggedBackInAndItsKeptScorePostedWhenTheConnectionReturns()
	{
		Start();
		Login();
		FacebookFacade.Instance.LogOut(null);
		FacebookLoginChecker.Logged = false;
		Application.SetReachabilityForTests(NetworkReachability.NotReachable);
		try
		{
			GameRunner.Restart();
			FBHelper.SubmitScore(Host, 700, success => Assert.False(success));
			Engine.Run(10f);
			Assert.False(FacebookLoginChecker.Logged);
			Application.SetReachabilityForTests(NetworkReachability.ReachableViaLocalAreaNetwork);
			Engine.Run(10f);
			Assert.True(FacebookLoginChecker.Logged);
			Assert.True(FacebookFacade.Instance.IsLoggedIn);
			Assert.Contains("\"score\": 700", FacebookFacade.ToString(FacebookLeaderboardFacade.Instance.GetScores(FacebookFacade.Uid).Result));
		}
		finally { Application.SetReachabilityForTests(null); }
	}

	[Fact]
	public void GameCenterGetsTheScoreAndAchievementsFromPlayEventsAndTheButtonShowsThem()
	{
		Start();
		int golden = Array.IndexOf(TrackingSystem.ACHIEVEMENTS, "UpgradeGoldenCat");
		StorageManager.Instance.SetAmountCoins(100000);
		Press(Enums.ButtonType.MainMenu_Store, Enums.ButtonType.Store_ItemPowerGoldenCat, Enums.ButtonType.Store_ItemPowerGoldenCat);
		Assert.Equal(2, StorageManager.Instance.GetPowerGoldenCatState());
		TrackingSystem.Instance.TriggerEvent("Kill-Mouse", null);
		Assert.True(Progress(golden) >= 200.0 / 3 - 0.01);
		Assert.Equal(2, PlayerPrefs.GetInt("TrackingSystem::UpgradeAllPowers"));
		Assert.False(PlayerPrefs.HasKey("TrackingSystem::Kill-Mouse"));
		Press(Enums.ButtonType.Store_Back);
		string log = Log("press MainMenu_GameCenter");
		Assert.Contains("Game Center achievements:", log);
		Assert.Contains(GCHelper.ACHIEVEMENT_PREFIX + "-" + golden + ": ", log);

		Assert.Null(GameCenterLeaderboardFacade.Instance.SubmitScore(1234).Error);
		var scores = (IEnumerable<Tuples.Tuple<string, long, DateTime>>)GameCenterLeaderboardFacade.Instance.GetScores(Social.localUser.id).Result;
		Assert.Contains(scores, score => score.Item1 == Social.localUser.id && score.Item2 >= 1234);
	}

	[Fact]
	public void AchievementsStartedOfflineAreKeptMergedAndReportedWhenBackOnline()
	{
		Start();
		int atomic = Array.IndexOf(TrackingSystem.ACHIEVEMENTS, "UseAtomic");
		double before = Progress(atomic);
		FacebookLoginChecker.Online = false;
		for (int i = 0; i < 10; i++) TrackingSystem.Instance.TriggerEvent("UseAtomic", null);
		Assert.Equal(100.0, PlayerPrefs.GetFloat(GCHelper.ACHIEVEMENT_PREFIX + "-" + atomic));
		Assert.Equal(100.0, Progress(atomic));
		Social.LoadAchievements(achievements => Assert.Equal(before, achievements.Where(a => a.id == GCHelper.ACHIEVEMENT_PREFIX + "-" + atomic).Select(a => a.percentCompleted).DefaultIfEmpty(-1).Single()));

		FacebookLoginChecker.Online = true;
		Social.LoadAchievements(achievements => Assert.True(achievements.Single(a => a.id == GCHelper.ACHIEVEMENT_PREFIX + "-" + atomic).completed));
		Assert.False(PlayerPrefs.HasKey(GCHelper.ACHIEVEMENT_PREFIX + "-" + atomic));
	}

	[Fact]
	public void TheTestPanelsRunEachFacadeCallAndLogItsResult()
	{
		Start();
		string log = Log("click Login", "click Submit Score", "click Get My Scores", "click Invite Friends", "click Get Picture", "wait 1");
		Assert.Contains("{\"access_token\": \"local-access-token-" + FacebookFacade.Uid + "\"}", log);
		Assert.Contains("\"score\": 321", FacebookFacade.ToString(FacebookLeaderboardFacade.Instance.GetScores(FacebookFacade.Uid).Result));
		Assert.Contains("{\"title\": \"Venha jogar", log);
		Assert.NotNull(GameObject.Find("Cube").renderer.material.mainTexture);

		Press(Enums.ButtonType.MainMenu_Play);
		Engine.Run(2f);
		log = Log("click Login", "click Get Picture", "wait 0.1");
		Assert.Contains("Game Center: Player authenticated", log);
		Assert.Contains("[Get Picture] <picture 50x50>", string.Join(" ", GUI.Drawn));
	}
}
