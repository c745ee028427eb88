/*
 * Tracks lifetime gameplay counters and unlocks tiered Google Play achievements from them. Start
 * loads five counters from PlayerPrefs. Gameplay scripts call the Add methods, which bump a
 * counter and write it straight back, and call SetLastMistake when a bomb is tapped. Each frame,
 * Update runs every checker, which compares a counter or the live GameScript score against fixed
 * tiers and reports each tier reached through Google_Play_Games_Menu.UnlockAchievment. Callers
 * find this component with Camera.main.GetComponent, so it has to sit on the main camera.
 */
using UnityEngine;



public class GooglePlayAchievmentController : MonoBehaviour 
{
	/// <summary>
	/// This counter and the next four are lifetime totals, each mirrored under a PlayerPrefs key
	/// ending in GPG.
	/// </summary>
	private int Cookies;
	private int BombsExplosion;
	private int IceBombExplosion;
	private int GlutCookies;
	private int DestroyedIce;
	private int CookiesInOneGame;
	private int CookieswithoutTrap;
	/// <summary>
	/// Holds the score at the most recent bomb or ice bomb tap. It is not saved, so it starts at 0
	/// for each new instance.
	/// </summary>
	private int LastMistake;
	void Start()
	{
		
		// GetInt returns 0 for a missing key, so on a first run every counter starts at zero.
		Cookies = 			PlayerPrefs.GetInt ("CookiesGPG");
		BombsExplosion = 	PlayerPrefs.GetInt ("BombsExplosionGPG");
		IceBombExplosion = 	PlayerPrefs.GetInt ("IceBombExplosionGPG");
		GlutCookies = 		PlayerPrefs.GetInt ("GlutCookiesGPG");
		DestroyedIce = 		PlayerPrefs.GetInt ("DestroyedIceGPG");


	}

	/// <summary>
	/// Every tier already reached is reported again on each frame. An unlock skipped while the
	/// player was signed out therefore goes through once sign-in succeeds.
	/// </summary>
	void Update()
	{
		CookiesController ();
		BombsExplosionController ();
		IceBombExplosionController();
		GlutCookiesController();
		CookiesInOneGameController();
		CookieswithoutTrapController();
		DestroyedIceController();

	}

	public void CookiesController()
	{
		// Tiers are independent and inclusive, so 600 cookies reports COOKIES_1 and COOKIES_2
		// together.
		if (Cookies >= 50) 
		{
			Google_Play_Games_Menu.UnlockAchievment ("ACHIEVEMENT_ID_COOKIES_1");
		}
		if (Cookies >= 500) 
		{
			Google_Play_Games_Menu.UnlockAchievment ("ACHIEVEMENT_ID_COOKIES_2");
		}
		if (Cookies >= 1000) 
		{
			Google_Play_Games_Menu.UnlockAchievment ("ACHIEVEMENT_ID_COOKIES_3");
		}
		if (Cookies >= 2000) 
		{
			Google_Play_Games_Menu.UnlockAchievment ("ACHIEVEMENT_ID_COOKIES_4");
		}

	}

	public void BombsExplosionController()
	{
		// The counter grows by the length of each tapped bomb's Sasiedzi array, not by one per
		// tap. A bomb with 8 entries moves it from 0 to 8, and two such bombs pass the 15 tier.
		if (BombsExplosion >= 1) 
		{
			Google_Play_Games_Menu.UnlockAchievment ("ACHIEVEMENT_ID_BOMBS_1");
		}
		if (BombsExplosion >= 15) 
		{
			Google_Play_Games_Menu.UnlockAchievment ("ACHIEVEMENT_ID_BOMBS_2");
		}
		if (BombsExplosion >= 50) 
		{
			Google_Play_Games_Menu.UnlockAchievment ("ACHIEVEMENT_ID_BOMBS_3");
		}
		if (BombsExplosion >= 100) 
		{
			Google_Play_Games_Menu.UnlockAchievment ("ACHIEVEMENT_ID_BOMBS_4");
		}
		if (BombsExplosion >= 200) 
		{
			Google_Play_Games_Menu.UnlockAchievment ("ACHIEVEMENT_ID_BOMBS_5");
		}

	}
	public void IceBombExplosionController()
	{
		if (IceBombExplosion >= 1) 
		{
			Google_Play_Games_Menu.UnlockAchievment ("ACHIEVEMENT_ID_ICE_BOMBS_1");
		}
		if (IceBombExplosion >= 15) 
		{
			Google_Play_Games_Menu.UnlockAchievment ("ACHIEVEMENT_ID_ICE_BOMBS_2");
		}
		if (IceBombExplosion >= 50) 
		{
			Google_Play_Games_Menu.UnlockAchievment ("ACHIEVEMENT_ID_ICE_BOMBS_3");
		}
		if (IceBombExplosion >= 100) 
		{
			Google_Play_Games_Menu.UnlockAchievment ("ACHIEVEMENT_ID_ICE_BOMBS_4");
		}
		if (IceBombExplosion >= 200) 
		{
			Google_Play_Games_Menu.UnlockAchievment ("ACHIEVEMENT_ID_ICE_BOMBS_5");
		}

	}

	public void GlutCookiesController()
	{
		if (GlutCookies >= 5) 
		{
			Google_Play_Games_Menu.UnlockAchievment ("ACHIEVEMENT_ID_GLUT_COOKIES_1");
		}
		if (GlutCookies >= 25) 
		{
			Google_Play_Games_Menu.UnlockAchievment ("ACHIEVEMENT_ID_GLUT_COOKIES_2");
		}
		if (GlutCookies >= 50) 
		{
			Google_Play_Games_Menu.UnlockAchievment ("ACHIEVEMENT_ID_GLUT_COOKIES_3");
		}
		if (GlutCookies >= 100) 
		{
			Google_Play_Games_Menu.UnlockAchievment ("ACHIEVEMENT_ID_GLUT_COOKIES_4");
		}

	}
	public void DestroyedIceController()
	{
		// Rises by one for each ice block destroyed by a drag on a JevelBlocker flagged
		// IsIceBlock.
		if (DestroyedIce >= 1) 
		{
			Google_Play_Games_Menu.UnlockAchievment ("ACHIEVEMENT_ID_DESTROYED_ICE_1");
		}
		if (DestroyedIce >= 15) 
		{
			Google_Play_Games_Menu.UnlockAchievment ("ACHIEVEMENT_ID_DESTROYED_ICE_2");
		}
		if (DestroyedIce >= 50) 
		{
			Google_Play_Games_Menu.UnlockAchievment ("ACHIEVEMENT_ID_DESTROYED_ICE_3");
		}
		if (DestroyedIce >= 100) 
		{
			Google_Play_Games_Menu.UnlockAchievment ("ACHIEVEMENT_ID_DESTROYED_ICE_4");
		}
		if (DestroyedIce >= 200) 
		{
			Google_Play_Games_Menu.UnlockAchievment ("ACHIEVEMENT_ID_DESTROYED_ICE_5");
		}

	}

	public void CookiesInOneGameController()
	{
		
		// Uses the current score rather than a saved counter. A score of 250 reports ONE_GAME_1
		// and ONE_GAME_2 on every frame it holds.
		if (Camera.main.GetComponent<GameScript> ().GetScore () >= 100) {
             
			Google_Play_Games_Menu.UnlockAchievment ("ACHIEVEMENT_ID_ONE_GAME_1");
			Debug.Log("ERROR ACHIEVEMENT " + Camera.main.GetComponent<GameScript> ().GetScore ());
		}
		if (Camera.main.GetComponent<GameScript> ().GetScore () >= 200) {

			Google_Play_Games_Menu.UnlockAchievment ("ACHIEVEMENT_ID_ONE_GAME_2");
			Debug.Log("ERROR ACHIEVEMENT " + Camera.main.GetComponent<GameScript> ().GetScore ());
		}
		if (Camera.main.GetComponent<GameScript> ().GetScore () >= 300) {

			Google_Play_Games_Menu.UnlockAchievment ("ACHIEVEMENT_ID_ONE_GAME_3");
			Debug.Log("ERROR ACHIEVEMENT " + Camera.main.GetComponent<GameScript> ().GetScore ());
		}
		if (Camera.main.GetComponent<GameScript> ().GetScore () >= 400) {

			Google_Play_Games_Menu.UnlockAchievment ("ACHIEVEMENT_ID_ONE_GAME_4");
			Debug.Log("ERROR ACHIEVEMENT " + Camera.main.GetComponent<GameScript> ().GetScore ());

		}
		Debug.Log("ERROR ACHIEVEMENT" );
	}
	public void CookieswithoutTrapController()
	{
		// Counts the points scored since the last bomb tap. With LastMistake at 30 and a score of
		// 85, the difference of 55 passes the 20 and 50 tiers.
		if (Camera.main.GetComponent<GameScript> ().GetScore () - LastMistake >= 20) 
		{
			
			Google_Play_Games_Menu.UnlockAchievment ("ACHIEVEMENT_ID_NO_TRAP_1");
			Debug.Log ("ERROR ACHIEVEMENT");
		}
		if (Camera.main.GetComponent<GameScript> ().GetScore () - LastMistake >= 50) 
		{
			
			Google_Play_Games_Menu.UnlockAchievment ("ACHIEVEMENT_ID_NO_TRAP_2");
			Debug.Log ("ERROR ACHIEVEMENT");
		}
		if (Camera.main.GetComponent<GameScript> ().GetScore () - LastMistake >= 100) 
		{
			
			Google_Play_Games_Menu.UnlockAchievment ("ACHIEVEMENT_ID_NO_TRAP_3");
			Debug.Log ("ERROR ACHIEVEMENT");
		}
		if (Camera.main.GetComponent<GameScript> ().GetScore () - LastMistake >= 200) 
		{
			Google_Play_Games_Menu.UnlockAchievment ("ACHIEVEMENT_ID_NO_TRAP_4");
			Debug.Log ("ERROR ACHIEVEMENT");
		}

	}

	/// <summary>
	/// Each Add method writes through to PlayerPrefs at once, so Start reloads the total in a later
	/// session.
	/// </summary>
	public void CookiesAdd(int x)
	{
		Cookies += x;
		PlayerPrefs.SetInt ("CookiesGPG", Cookies);
	}
	public void  BombsExplosionAdd(int x)
	{
		BombsExplosion += x;
		PlayerPrefs.SetInt ("BombsExplosionGPG", BombsExplosion);
	}
	public void IceBombExplosionAdd(int x)
	{
		IceBombExplosion += x;
		PlayerPrefs.SetInt ("IceBombExplosionGPG", IceBombExplosion);
	}
	public void GlutCookiesAdd(int x)
	{
		GlutCookies += x;
		PlayerPrefs.SetInt ("GlutCookiesGPG", GlutCookies);
	}
	public void DestroyedIceAdd(int x)
	{
		DestroyedIce += x;
		PlayerPrefs.SetInt ("DestroyedIceGPG", DestroyedIce);
	}

	public void SetLastMistake()
	{
		// Jevel_Script calls this when a bomb or ice bomb is tapped, which restarts the streak
		// measured by CookieswithoutTrapController.
		LastMistake = Camera.main.GetComponent<GameScript> ().GetScore ();
	}
}
