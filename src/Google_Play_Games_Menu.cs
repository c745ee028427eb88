/*
 * Activates Google Play Games as the Social API backend and wraps the sign-in, achievement,
 * leaderboard and sign-out calls. Start activates the platform and tries to sign in only when the
 * network is reachable. The report helpers do nothing unless the local user is authenticated, and
 * the UI methods try to sign in first. The casts of Social.Active to PlayGamesPlatform rely on
 * Activate having run.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.UI;
public class Google_Play_Games_Menu : MonoBehaviour {

	void Start(){

		PlayGamesPlatform.Activate ();
		if (Application.internetReachability != NetworkReachability.NotReachable)
		{
			LogIn ();
		}

	}
	public void LogIn()
	{
		// Authentication finishes asynchronously, and the callback only logs the outcome.
		Social.localUser.Authenticate ((bool success) => 
		{
			if (success)
			{
				Debug.Log ("You've successfully logged in");
			}
			else
			{
				Debug.Log("Login failed for some reason");
			}
		});
	}
	public static void UnlockAchievment(string achievementID)
	{
		if (Social.localUser.authenticated )
		{
			
			// A progress value of 100 marks a standard achievement as fully unlocked.
			Social.ReportProgress (achievementID, 100, (bool success) => 
			{
				if(success)
				{
					Debug.Log ("You've successfully logged in");
				}
				else
				{ 
					Debug.Log ("Login failed for some reason");
				}
			});							
				
		}
	}

	public static void Incremental_Achievement(string achievementID)
	{
		// Adds 5 steps to an incremental achievement and ignores the result.
		if (Social.localUser.authenticated) 
		{
			((GooglePlayGames.PlayGamesPlatform)Social.Active).IncrementAchievement (achievementID, 5, (bool success) => 
			{
			});
		}
	}

	public void Post_PointsToLeaderBoard(int points, string leaderboardID)
	{
			if (Social.localUser.authenticated) 
			{
				// When the post succeeds, the board for that ID is opened.
				Social.ReportScore (points, leaderboardID, (bool success) => 
				{
					if (success) 
					{
						Debug.Log ("Scores posted to Leaderboards");
						((GooglePlayGames.PlayGamesPlatform)Social.Active).ShowLeaderboardUI (leaderboardID);
					} 
					else 
					{
						Debug.Log ("Login failed for some reason");
					}
				});
			}
	}

	public static void ShowSpecifyLeaderBoard(string leaderboardID)
	{
		((GooglePlayGames.PlayGamesPlatform)Social.Active).ShowLeaderboardUI (leaderboardID);
	}

	public void ShowAchievmentUI()
	{
		// LogIn returns before authentication completes, so the UI call below runs at once and may
		// still see a signed-out user.
		if (Application.internetReachability != NetworkReachability.NotReachable && Social.localUser.authenticated == false)
		{
			LogIn ();
		}
		Debug.Log ("AchievementUI");
		Social.ShowAchievementsUI ();
	}
	public void ShowLeaderBoardUI()
	{
		if (Application.internetReachability != NetworkReachability.NotReachable && Social.localUser.authenticated == false)
		{
			LogIn ();
		}
		Debug.Log ("LeaderBoardUI");
		Social.ShowLeaderboardUI ();
	}

	public static void SignOut()
	{
		((GooglePlayGames.PlayGamesPlatform)Social.Active).SignOut ();
	}
}
