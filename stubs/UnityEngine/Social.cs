// Stand-in for the Unity engine: the social platform (sign-in, scores, achievements), plain and local (not Unity's code).
using System;
using System.Collections.Generic;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
	// What the scripts call through Social: a service platform implements it.
	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void LoadAchievements(Action<IAchievement[]> callback);
		void ReportScore(long score, string board, Action<bool> callback);
		void ShowAchievementsUI();
	}

	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}

	public interface IAchievement
	{
		string id { get; }
		bool completed { get; }
	}

	// The platform before any service replaces it: sign-in is accepted, best scores kept in memory.
	public class LocalPlatform : ISocialPlatform
	{
		class LocalUser : ILocalUser
		{
			public bool authenticated { get; private set; }

			public void Authenticate(Action<bool> callback)
			{
				authenticated = true;
				if (callback != null)
					callback(true);
			}
		}

		LocalUser user = new LocalUser();
		Dictionary<string, long> bestScores = new Dictionary<string, long>();

		public ILocalUser localUser
		{
			get { return user; }
		}

		// Nothing can report an achievement to this platform, so it holds none.
		public void LoadAchievements(Action<IAchievement[]> callback)
		{
			if (callback != null)
				callback(new IAchievement[0]);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			bool ok = user.authenticated;
			if (ok)
			{
				long best;
				if (!bestScores.TryGetValue(board, out best) || score > best)
					bestScores[board] = score;
				EngineHost.Print("Score " + score + " reported to " + board + " (best " + bestScores[board] + ")");
			}
			if (callback != null)
				callback(ok);
		}

		public void ShowAchievementsUI()
		{
			EngineHost.Print("Achievements: none");
		}
	}
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
	public static class GameCenterPlatform
	{
		// Game Center is on iOS only: this is not it, so the reset fails.
		public static void ResetAllAchievements(Action<bool> callback)
		{
			if (callback != null)
				callback(false);
		}
	}
}

namespace UnityEngine
{
	// The active social platform and shortcuts to it.
	public static class Social
	{
		static ISocialPlatform active = new LocalPlatform();

		internal static void Reset() { active = new LocalPlatform(); }

		public static ISocialPlatform Active
		{
			get { return active; }
			set { active = value; }
		}

		public static ILocalUser localUser
		{
			get { return active.localUser; }
		}

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			active.ReportScore(score, board, callback);
		}

		public static void ShowAchievementsUI()
		{
			active.ShowAchievementsUI();
		}
	}
}
