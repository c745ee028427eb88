// A plain stand-in for the Google Play Games plug-in (a sign-in service that can't be had here):
// sign-in always succeeds, and what would reach the service is printed on standard output.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		readonly HashSet<string> unlocked = new HashSet<string>();
		public bool authenticated { get; private set; }
		public ILocalUser localUser { get { return this; } }

		/// <summary>Makes the platform Social.Active.</summary>
		public static PlayGamesPlatform Activate()
		{
			if (!(Social.Active is PlayGamesPlatform)) Social.Active = new PlayGamesPlatform();
			return (PlayGamesPlatform)Social.Active;
		}

		public void Authenticate(Action<bool> callback)
		{
			authenticated = true;
			Console.WriteLine("signed in");
			callback(true);
		}

		public void SignOut()
		{
			authenticated = false;
			Console.WriteLine("signed out");
		}

		/// <summary>Signed out, the service refuses: the callback gets false and nothing is printed.</summary>
		bool Send(string line, Action<bool> callback)
		{
			if (authenticated && line != null) Console.WriteLine(line);
			callback?.Invoke(authenticated);
			return authenticated;
		}

		/// <summary>At 100 the achievement unlocks; the service keeps it, so only the first report prints.</summary>
		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			bool first = authenticated && progress >= 100 && unlocked.Add(achievementID);
			Send(first ? "achievement " + achievementID : null, callback);
		}

		public void IncrementAchievement(string achievementID, int steps, Action<bool> callback)
		{
			Send("achievement " + achievementID + " +" + steps, callback);
		}

		public void ReportScore(long score, string board, Action<bool> callback)
		{
			Send("leaderboard " + board + " " + score, callback);
		}

		public void ShowAchievementsUI() { Send("ui achievements", null); }
		public void ShowLeaderboardUI() { Send("ui leaderboards", null); }
		public void ShowLeaderboardUI(string leaderboardID) { Send("ui leaderboard " + leaderboardID, null); }
	}
}
