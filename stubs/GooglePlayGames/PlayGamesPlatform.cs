// Stand-in for the Play Games plugin: the sign-in, achievements and leaderboards service, plain and in memory (not the plugin's code).
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	/*
	 * For the host:
	 *   PlayGamesPlatform.SignInAccepted = false;  the service refuses the sign-ins that follow (true unless told)
	 *   PlayGamesPlatform.Reset();                 a fresh service: nobody signed in, no achievements, no scores
	 * While nobody is signed in every call answers false (or no achievements) and stores nothing.
	 */
	public class PlayGamesPlatform : ISocialPlatform
	{
		public static bool SignInAccepted = true;

		static PlayGamesPlatform instance;

		PlayGamesLocalUser user = new PlayGamesLocalUser();
		List<PlayGamesAchievement> achievements = new List<PlayGamesAchievement>();
		Dictionary<string, long> bestScores = new Dictionary<string, long>();
		List<string> boards = new List<string>();

		public static PlayGamesPlatform Instance
		{
			get
			{
				if (instance == null)
					instance = new PlayGamesPlatform();
				return instance;
			}
		}

		// Makes this service the one Social talks to.
		public static void Activate()
		{
			Social.Active = Instance;
		}

		public static void Reset()
		{
			if (instance != null && Social.Active == instance)
				Social.Active = new LocalPlatform();
			instance = null;
			SignInAccepted = true;
		}

		public ILocalUser localUser
		{
			get { return user; }
		}

		// 100 or more unlocks the achievement; less only records how far it got.
		public void ReportProgress(string id, double progress, Action<bool> callback)
		{
			bool ok = user.authenticated;
			if (ok)
			{
				PlayGamesAchievement a = Find(id);
				if (progress > a.percent)
					a.percent = progress;
				if (progress >= 100 && !a.completed)
				{
					a.completed = true;
					EngineHost.Print("Achievement unlocked: " + id);
				}
			}
			if (callback != null)
				callback(ok);
		}

		public void IncrementAchievement(string id, int steps, Action<bool> callback)
		{
			bool ok = user.authenticated;
			if (ok)
				Find(id).steps += steps;
			if (callback != null)
				callback(ok);
		}

		public void LoadAchievements(Action<IAchievement[]> callback)
		{
			IAchievement[] list = user.authenticated ? achievements.ToArray() : new IAchievement[0];
			if (callback != null)
				callback(list);
		}

		// Keeps the best score of each board.
		public void ReportScore(long score, string board, Action<bool> callback)
		{
			bool ok = user.authenticated;
			if (ok)
			{
				long best;
				bool known = bestScores.TryGetValue(board, out best);
				if (!known)
					boards.Add(board);
				if (!known || score > best)
					bestScores[board] = score;
				EngineHost.Print("Score " + score + " reported to " + board + " (best " + bestScores[board] + ")");
			}
			if (callback != null)
				callback(ok);
		}

		public void ShowAchievementsUI()
		{
			if (!user.authenticated)
				return;
			if (achievements.Count == 0)
			{
				EngineHost.Print("Achievements: none");
				return;
			}
			EngineHost.Print("Achievements:");
			foreach (PlayGamesAchievement a in achievements)
			{
				string state = a.completed ? "unlocked" : "locked";
				if (!a.completed && a.percent > 0)
					state += ", " + a.percent + "%";
				if (a.steps != 0)
					state += ", " + a.steps + " steps";
				EngineHost.Print("  " + a.id + ": " + state);
			}
		}

		public void ShowLeaderboardUI()
		{
			if (!user.authenticated)
				return;
			if (boards.Count == 0)
			{
				EngineHost.Print("Leaderboards: no scores");
				return;
			}
			EngineHost.Print("Leaderboards:");
			foreach (string board in boards)
				EngineHost.Print("  " + board + ": best " + bestScores[board]);
		}

		public void ShowLeaderboardUI(string board)
		{
			if (!user.authenticated)
				return;
			long best;
			if (bestScores.TryGetValue(board, out best))
				EngineHost.Print("Leaderboard " + board + ": best " + best);
			else
				EngineHost.Print("Leaderboard " + board + ": no score");
		}

		PlayGamesAchievement Find(string id)
		{
			foreach (PlayGamesAchievement a in achievements)
				if (a.id == id)
					return a;
			PlayGamesAchievement added = new PlayGamesAchievement(id);
			achievements.Add(added);
			return added;
		}
	}
}
