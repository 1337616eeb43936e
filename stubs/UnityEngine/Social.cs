// Stand-in for Unity's Social API over Game Center: a local player that authenticates when asked, scores and achievements kept in memory, no friends.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.Impl;

namespace UnityEngine
{
	public static class Social
	{
		private static readonly LocalUser user = new LocalUser();
		private static readonly Dictionary<string, List<Score>> scores = new Dictionary<string, List<Score>>();
		private static readonly List<Achievement> achievements = new List<Achievement>();

		public static ILocalUser localUser
		{
			get { return user; }
		}

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			bool ok = user.authenticated && board != null;
			if (ok)
			{
				List<Score> list;
				if (!scores.TryGetValue(board, out list))
					scores[board] = list = new List<Score>();
				Score kept = list.FirstOrDefault(s => s.userID == user.id);
				if (kept == null)
					list.Add(new Score(board, score, user.id, DateTime.Now));
				else if (score > kept.value)
				{
					kept.value = score;
					kept.date = DateTime.Now;
				}
				list.Sort((a, b) => b.value.CompareTo(a.value));
				for (int i = 0; i < list.Count; i++)
					list[i].rank = i + 1;
			}
			if (callback != null)
				callback(ok);
		}

		public static void LoadScores(string board, Action<IScore[]> callback)
		{
			List<Score> list;
			IScore[] result = board != null && scores.TryGetValue(board, out list) ? list.Select(s => (IScore)s.Copy()).ToArray() : new IScore[0];
			if (callback != null)
				callback(result);
		}

		public static void LoadUsers(string[] ids, Action<IUserProfile[]> callback)
		{
			IUserProfile[] result = (ids ?? new string[0]).Select(id => id == user.id ? (IUserProfile)user : new UserProfile("", id, false)).ToArray();
			if (callback != null)
				callback(result);
		}

		public static void ReportProgress(string id, double progress, Action<bool> callback)
		{
			bool ok = user.authenticated && id != null;
			if (ok)
			{
				Achievement kept = achievements.FirstOrDefault(a => a.id == id);
				if (kept == null)
					achievements.Add(kept = new Achievement(id, 0.0));
				kept.percentCompleted = Math.Max(kept.percentCompleted, progress);
				kept.SetLastReportedDate(DateTime.Now);
			}
			if (callback != null)
				callback(ok);
		}

		public static void LoadAchievements(Action<IAchievement[]> callback)
		{
			IAchievement[] result = achievements.Select(a => (IAchievement)a.Copy()).ToArray();
			if (callback != null)
				callback(result);
		}

		public static IAchievement CreateAchievement()
		{
			return new Achievement();
		}

		public static void ShowAchievementsUI()
		{
			Debug.Log("Game Center achievements: " + achievements.Count);
			foreach (Achievement achievement in achievements)
				Debug.Log("  " + achievement.id + ": " + achievement.percentCompleted.ToString("0.##", CultureInfo.InvariantCulture) + "%" + (achievement.completed ? " (completed)" : ""));
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface IUserProfile
	{
		string id { get; }
		string userName { get; }
		bool isFriend { get; }
		Texture2D image { get; }
	}

	public interface ILocalUser : IUserProfile
	{
		bool authenticated { get; }
		bool underage { get; }
		IUserProfile[] friends { get; }
		void Authenticate(Action<bool> callback);
		void LoadFriends(Action<bool> callback);
	}

	public interface IAchievement
	{
		string id { get; set; }
		double percentCompleted { get; set; }
		bool completed { get; }
		bool hidden { get; }
		DateTime lastReportedDate { get; }
		void ReportProgress(Action<bool> callback);
	}

	public interface IScore
	{
		string leaderboardID { get; set; }
		long value { get; set; }
		string userID { get; }
		DateTime date { get; }
		int rank { get; }
		string formattedValue { get; }
		void ReportScore(Action<bool> callback);
	}
}

namespace UnityEngine.SocialPlatforms.Impl
{
	public class UserProfile : IUserProfile
	{
		protected string mUserName;
		protected string mID;
		protected bool mIsFriend;
		protected Texture2D mImage;

		public UserProfile() : this("", "", false)
		{
		}

		public UserProfile(string name, string id, bool friend)
		{
			mUserName = name;
			mID = id;
			mIsFriend = friend;
		}

		public string id { get { return mID; } }
		public string userName { get { return mUserName; } }
		public bool isFriend { get { return mIsFriend; } }
		public virtual Texture2D image { get { return mImage; } }

		public void SetUserName(string name) { mUserName = name; }
		public void SetUserID(string id) { mID = id; }
		public void SetImage(Texture2D image) { mImage = image; }

		public override string ToString()
		{
			return mID + " - " + mUserName;
		}
	}

	public class LocalUser : UserProfile, ILocalUser
	{
		private bool mAuthenticated;

		public LocalUser() : base("Player", "G:1000000001", false)
		{
		}

		public bool authenticated { get { return mAuthenticated; } }
		public bool underage { get { return false; } }
		public IUserProfile[] friends { get { return new IUserProfile[0]; } }

		public override Texture2D image
		{
			get
			{
				if (mImage == null)
					mImage = new Texture2D(50, 50);
				return mImage;
			}
		}

		public void Authenticate(Action<bool> callback)
		{
			mAuthenticated = true;
			Debug.Log("Game Center: " + userName + " authenticated");
			if (callback != null)
				callback(true);
		}

		public void LoadFriends(Action<bool> callback)
		{
			if (callback != null)
				callback(mAuthenticated);
		}

		public void SetAuthenticated(bool value) { mAuthenticated = value; }
	}

	public class Achievement : IAchievement
	{
		private DateTime mLastReportedDate;

		public Achievement() : this("unknown", 0.0)
		{
		}

		public Achievement(string id, double percent)
		{
			this.id = id;
			percentCompleted = percent;
			mLastReportedDate = DateTime.MinValue;
		}

		public string id { get; set; }
		public double percentCompleted { get; set; }
		public bool completed { get { return percentCompleted >= 100.0; } }
		public bool hidden { get { return false; } }
		public DateTime lastReportedDate { get { return mLastReportedDate; } }

		public void ReportProgress(Action<bool> callback)
		{
			Social.ReportProgress(id, percentCompleted, callback);
		}

		public void SetLastReportedDate(DateTime date) { mLastReportedDate = date; }

		internal Achievement Copy()
		{
			Achievement copy = new Achievement(id, percentCompleted);
			copy.mLastReportedDate = mLastReportedDate;
			return copy;
		}

		public override string ToString()
		{
			return id + " - " + percentCompleted.ToString(CultureInfo.InvariantCulture) + " - " + completed;
		}
	}

	public class Score : IScore
	{
		public Score() : this("unknown", -1)
		{
		}

		public Score(string leaderboardID, long value) : this(leaderboardID, value, "0", DateTime.Now)
		{
		}

		public Score(string leaderboardID, long value, string userID, DateTime date)
		{
			this.leaderboardID = leaderboardID;
			this.value = value;
			this.userID = userID;
			this.date = date;
		}

		public string leaderboardID { get; set; }
		public long value { get; set; }
		public string userID { get; internal set; }
		public DateTime date { get; internal set; }
		public int rank { get; internal set; }
		public string formattedValue { get { return value.ToString(CultureInfo.InvariantCulture); } }

		public void ReportScore(Action<bool> callback)
		{
			Social.ReportScore(value, leaderboardID, callback);
		}

		internal Score Copy()
		{
			Score copy = new Score(leaderboardID, value, userID, date);
			copy.rank = rank;
			return copy;
		}

		public override string ToString()
		{
			return "Rank: '" + rank + "' Value: '" + value + "' Category: '" + leaderboardID + "' PlayerID: '" + userID + "' Date: '" + date + "'";
		}
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
	public class GameCenterPlatform
	{
		public static bool ShowsAchievementBanner { get; private set; }

		public static void ShowDefaultAchievementCompletionBanner(bool value)
		{
			ShowsAchievementBanner = value;
			Debug.Log("Game Center: achievement completion banner " + (value ? "on" : "off"));
		}
	}
}
