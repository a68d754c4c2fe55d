// Stand-in for UnityEngine.Social and the UnityEngine.SocialPlatforms interfaces: every call is
// handed on to Social.Active, the platform a service (the Google Play stand-in) sets when it is
// activated. With no active platform the player is signed out: sign-in and reports answer false.
using System;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
	public static class Social
	{
		static readonly ILocalUser s_SignedOutUser = new SignedOutUser();

		/// <summary>The platform Social hands on to; null until a platform activates itself.</summary>
		public static ISocialPlatform Active { get; set; }

		public static ILocalUser localUser
		{
			get { return Active != null ? Active.localUser : s_SignedOutUser; }
		}

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (Active != null)
				Active.ReportProgress(achievementID, progress, callback);
			else if (callback != null)
				callback(false);
		}

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			if (Active != null)
				Active.ReportScore(score, board, callback);
			else if (callback != null)
				callback(false);
		}

		public static void ShowAchievementsUI()
		{
			if (Active != null)
				Active.ShowAchievementsUI();
		}

		public static void ShowLeaderboardUI()
		{
			if (Active != null)
				Active.ShowLeaderboardUI();
		}

		sealed class SignedOutUser : ILocalUser
		{
			public bool authenticated { get { return false; } }

			public void Authenticate(Action<bool> callback)
			{
				if (callback != null)
					callback(false);
			}
		}
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
		void ReportScore(long score, string board, Action<bool> callback);
		void ShowAchievementsUI();
		void ShowLeaderboardUI();
	}

	public interface ILocalUser
	{
		bool authenticated { get; }
		void Authenticate(Action<bool> callback);
	}
}
