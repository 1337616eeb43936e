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
				if (kept == null || score > kept.value)
				{
					list.Remove(kept);
					list.Add(new Score(score, user.id, DateTime.Now));
				}
			}
			if (callback != null)
				callback(ok);
		}

		public static void LoadScores(string board, Action<IScore[]> callback)
		{
			List<Score> list;
			IScore[] result = board != null && scores.TryGetValue(board, out list) ? list.Select(s => (IScore)s).ToArray() : new IScore[0];
			if (callback != null)
				callback(result);
		}

		public static void LoadUsers(string[] ids, Action<IUserProfile[]> callback)
		{
			IUserProfile[] result = (ids ?? new string[0]).Select(id => id == user.id ? (IUserProfile)user : new UserProfile("", id)).ToArray();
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
			}
			if (callback != null)
				callback(ok);
		}

		public static void LoadAchievements(Action<IAchievement[]> callback)
		{
			IAchievement[] result = achievements.Select(a => (IAchievement)new Achievement(a.id, a.percentCompleted)).ToArray();
			if (callback != null)
				callback(result);
		}

		/// <summary>
		/// Only logs the achievement list in this stub; Unity opens the Game Center achievements
		/// screen.
		/// </summary>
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
		Texture2D image { get; }
	}

	public interface ILocalUser : IUserProfile
	{
		bool authenticated { get; }
		IUserProfile[] friends { get; }
		void Authenticate(Action<bool> callback);
		void LoadFriends(Action<bool> callback);
	}

	public interface IAchievement
	{
		string id { get; }
		double percentCompleted { get; set; }
		bool completed { get; }
	}

	public interface IScore
	{
		long value { get; }
		string userID { get; }
		DateTime date { get; }
	}
}

namespace UnityEngine.SocialPlatforms.Impl
{
	public class UserProfile : IUserProfile
	{
		public UserProfile(string name, string id)
		{
			userName = name;
			this.id = id;
		}

		public string id { get; private set; }
		public string userName { get; private set; }
		public virtual Texture2D image { get { return null; } }
	}

	public class LocalUser : UserProfile, ILocalUser
	{
		private readonly Texture2D mImage = new Texture2D(50, 50);

		public LocalUser() : base("Player", "G:1000000001")
		{
		}

		public bool authenticated { get; private set; }
		/// <summary>
		/// Friends are always an empty array in this stub, even after LoadFriends reports success;
		/// in Unity, LoadFriends fills this list.
		/// </summary>
		public IUserProfile[] friends { get { return new IUserProfile[0]; } }
		public override Texture2D image { get { return mImage; } }

		/// <summary>
		/// Authentication here succeeds at once and every time, calling back true within the call,
		/// unlike Unity over Game Center, where the result comes later and can be false.
		/// </summary>
		public void Authenticate(Action<bool> callback)
		{
			authenticated = true;
			Debug.Log("Game Center: " + userName + " authenticated");
			if (callback != null)
				callback(true);
		}

		public void LoadFriends(Action<bool> callback)
		{
			if (callback != null)
				callback(authenticated);
		}
	}

	public class Achievement : IAchievement
	{
		public Achievement(string id, double percent)
		{
			this.id = id;
			percentCompleted = percent;
		}

		public string id { get; private set; }
		public double percentCompleted { get; set; }
		public bool completed { get { return percentCompleted >= 100.0; } }
	}

	public class Score : IScore
	{
		public Score(long value, string userID, DateTime date)
		{
			this.value = value;
			this.userID = userID;
			this.date = date;
		}

		public long value { get; private set; }
		public string userID { get; private set; }
		public DateTime date { get; private set; }
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
	public class GameCenterPlatform
	{
		/// <summary>
		/// Only logs the setting in this stub; Unity switches the banner that Game Center shows
		/// when an achievement completes.
		/// </summary>
		public static void ShowDefaultAchievementCompletionBanner(bool value)
		{
			Debug.Log("Game Center: achievement completion banner " + (value ? "on" : "off"));
		}
	}
}
