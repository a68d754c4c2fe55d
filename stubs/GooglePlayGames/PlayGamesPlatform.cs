// Stand-in for the Google Play Games plugin's PlayGamesPlatform: the social platform that Social
// hands on to once Activate() ran. Sign-in signs a local player in at once; leaderboard scores,
// achievement progress and the opened UIs are recorded here and saved games are kept in memory by
// name (SavedGame). Callbacks run at once. Tests read the public members of Instance; the instance is
// dropped when the engine stand-in resets.
using System;
using System.Collections.Generic;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		static PlayGamesPlatform instance;

		readonly PlayGamesClientConfiguration configuration;
		readonly PlayGamesLocalUser user = new PlayGamesLocalUser();
		readonly SavedGameClient savedGameClient;

		// Recorded for tests: every score accepted, in order, and the highest progress per achievement.
		public readonly List<KeyValuePair<string, long>> ReportedScores = new List<KeyValuePair<string, long>>();
		public readonly Dictionary<string, double> AchievementProgress = new Dictionary<string, double>();
		public int LeaderboardUIShown { get; private set; }
		public int AchievementsUIShown { get; private set; }

		public static bool DebugLogEnabled { get; set; }

		static PlayGamesPlatform()
		{
			EngineLoop.Resetting += () =>
			{
				if (Social.Active == instance)
					Social.Active = null;
				instance = null;
				DebugLogEnabled = false;
			};
		}

		PlayGamesPlatform(PlayGamesClientConfiguration configuration)
		{
			this.configuration = configuration;
			savedGameClient = new SavedGameClient(this);
		}

		public static PlayGamesPlatform Instance
		{
			get
			{
				if (instance == null)
					instance = new PlayGamesPlatform(new PlayGamesClientConfiguration.Builder().Build());
				return instance;
			}
		}

		// The first configuration given is kept, as the plugin initialises its instance only once.
		public static void InitializeInstance(PlayGamesClientConfiguration configuration)
		{
			if (instance == null)
				instance = new PlayGamesPlatform(configuration);
		}

		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser
		{
			get { return user; }
		}

		public ISavedGameClient SavedGame
		{
			get
			{
				if (!configuration.IsSavedGamesEnabled)
					throw new InvalidOperationException("Saved games are not enabled in the configuration.");
				return savedGameClient;
			}
		}

		// Recorded for tests: the saved games by name, with their bytes.
		public Dictionary<string, StoredSavedGame> SavedGames
		{
			get { return savedGameClient.SavedGames; }
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			Log("ReportScore " + score + " to " + board);
			bool accepted = user.authenticated && !string.IsNullOrEmpty(board);
			if (accepted)
				ReportedScores.Add(new KeyValuePair<string, long>(board, score));
			callback?.Invoke(accepted);
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Log("ReportProgress " + achievementID + " " + progress);
			bool accepted = user.authenticated && !string.IsNullOrEmpty(achievementID);
			if (accepted)
				AchievementProgress[achievementID] = AchievementProgress.TryGetValue(achievementID, out double earlier) ? Math.Max(earlier, progress) : progress;
			callback?.Invoke(accepted);
		}

		public void ShowLeaderboardUI()
		{
			if (user.authenticated)
				LeaderboardUIShown++;
		}

		public void ShowAchievementsUI()
		{
			if (user.authenticated)
				AchievementsUIShown++;
		}

		static void Log(string message)
		{
			if (DebugLogEnabled)
				Debug.Log(" [Play Games] " + message);
		}
	}
}
