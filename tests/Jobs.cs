/*
 * Each test seeds saved prefs with Saved before Open loads the scene, or uses Started to begin a
 * round with the tutorial and hint marked as seen. It then drives the scene through Run's text
 * commands and checks scene objects, component fields, PlayerPrefs and the printed lines that Run
 * returns. Until moves time on in 0.1 s steps and tops the timer back up to full before each step,
 * so waits for random events cannot end the round. Target finds a tappable cookie through Until in
 * the same way.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job of shared/JOBS.md, through the start's scene and commands.</summary>
public class Jobs : Play
{
	[Fact]
	public void OpeningAppliesTheSavedSetUnlocksSetOneAndSignsIn()
	{
		// WorldIndex 1 picks the second set, which is why the sprites below read "Set 2". Set 0 is
		// unlocked on open even though only entry 1 was saved.
		Saved("WorldIndex", 1, "WorldUnlockedArray 1", 1, "Diamonds", 120);
		Open();
		Assert.Equal("Set 2 Red tapped", Plane.SpriteRedTapped.name);
		Assert.True(Has("Set 2 CookieShower(Clone)"));
		// Only the set's clone of the shower should exist, not a bare template object.
		Assert.False(Has("CookieShower"));
		Assert.Equal(1, PlayerPrefs.GetInt("WorldUnlockedArray 0"));
		Assert.Contains("    Diamonds text=\"120\"", Engine.Show());
		// Count matches whole lines only, so a second sign-in line anywhere in the output would
		// fail this.
		Assert.Equal(1, Count(Output, "signed in"));
		Assert.True(GameObject.Find("MenuMusic").GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void TheFirstStartShowsTheTutorialPagesThenTheBoard()
	{
		Open();
		// The wait lets a frame run so the first tutorial page exists before the check.
		Run("click GameScript.StartGameClick", "wait 0.1");
		Assert.True(Has("Page1"));
		Run("click TutorialsController.TutorialClick", "wait 0.1");
		Assert.True(Has("Page2") && !Has("Page1"));
		// The third tutorial click closes the tutorial and puts up the board.
		Run("click TutorialsController.TutorialClick", "click TutorialsController.TutorialClick");
		Assert.False(Has("Tutorial"));
		Assert.Equal(9, Tiles.Length);
		Assert.Equal("0", Text("GameScore"));
		// The bar starts full; the lower bound leaves room for the first frame's drain.
		Assert.InRange(GameObject.Find("Bar").GetComponent<Image>().fillAmount, 0.99f, 1f);
		Assert.Equal("Set 1 " + Plane.BackgroundColorState, Sprite(GameObject.Find("ShowCookie")));
		Assert.True(Has("GameMusic"));
	}

	[Fact]
	public void TappingTheTargetScoresAndAnotherColourCostsTime()
	{
		Started();
		// The timer goes from the full 10 down to 5 so a correct tap's gain shows: 5 + 2 gives 7,
		// less a frame, hence 6.9 to 7.
		Plane.AddTime(-5);
		var target = Target();
		string said = Run("tap " + target.name);
		Assert.Equal(1, Game.Score);
		Assert.InRange(Plane.GameTimer, 6.9f, 7f);
		Assert.Equal("Set 1 " + target.JevellColour + " tapped", Sprite(target.gameObject));
		Assert.Matches("^sound tap [12]$", said.Trim());
		Assert.Equal(1, PlayerPrefs.GetInt("CookiesGPG"));
		// A cookie already tapped prints nothing and scores nothing.
		Assert.Equal("", Run("tap " + target.name));
		Assert.Equal(1, Game.Score);

		var other = Tiles.First(t => t.JevellColour != Plane.BackgroundColorState && t.JavelState == JewelState.Normal);
		float timer = Plane.GameTimer;
		Assert.Equal("sound wrong tap", Run("tap " + other.name).Trim());
		// A wrong colour takes 2 seconds; the extra 0.03 allows for the frame the tap runs in.
		Assert.InRange(Plane.GameTimer, timer - 2.03f, timer - 2f);
		Assert.Equal(0, Plane.seria);
	}

	[Fact]
	public void CookiesRecolourOnTheirTimersGleamingBeforeAndTheBarDrains()
	{
		Started();
		var tile = Tile(0);
		// Each cookie's recolour timer is drawn between about 5 and 7 seconds.
		float left = tile.JevelChangeTime;
		Assert.InRange(left, 4.9f, 7f);
		// Stopping 0.3 s short of the recolour catches the cookie gleaming, with a fractional
		// alpha in the dump.
		Run("wait " + (left - 0.3f));
		Assert.Matches("Tile0 sprite=\"[^\"]+\" alpha=0\\.", Engine.Show());
		// The bounds take the fill as the share of 10 seconds left. With left at 6 the wait is 5.7
		// s, which leaves 4.3 of 10, or 0.43, inside 0.35 to 0.45.
		Assert.InRange(GameObject.Find("Bar").GetComponent<Image>().fillAmount, (10 - left) / 10 - 0.05f, (10 - left) / 10 + 0.05f);
		Run("wait 0.4");
		// Once the cookie has recoloured, a fresh timer has been drawn.
		Assert.InRange(tile.JevelChangeTime, 4.5f, 7f);
	}

	[Fact]
	public void AMilestoneRefillsTheTimerClearsJunkAndHidesTheCookies()
	{
		Started();
		// 49 points plus one tap makes 50, the first milestone. The timer is lowered first so the
		// refill to 10 can be seen.
		Game.AddPoints(49);
		Plane.AddTime(-6);
		var colour = Plane.BackgroundColorState;
		string said = Run("tap " + Target().name);
		Assert.Contains("sound shake", said);
		Assert.True(Has("Graty(Clone)"));
		Assert.False(Has("TapEffect(Clone)"));
		Assert.Equal(1.25f, Plane.GetDifficultScale());
		Assert.NotEqual(colour, Plane.BackgroundColorState);
		// At a milestone every cookie is hidden in the Tapped state.
		Assert.All(Tiles, t => Assert.Equal(JewelState.Tapped, t.JavelState));
		Assert.Equal(10f, Plane.GameTimer);
		// For about 4 seconds the timer stays full and the scale stays at 1.25; by 4.1 s the
		// cookies are back and the timer runs again.
		Run("wait 3.9");
		Assert.Equal(10f, Plane.GameTimer);
		Assert.Equal(1.25f, Plane.GetDifficultScale());
		Run("wait 0.2");
		Assert.DoesNotContain(Tiles, t => t.JavelState == JewelState.Tapped);
		Assert.True(Plane.GameTimer < 10f);
	}

	[Fact]
	public void BombsBreakBlocksAndTakeCookiesOutAndDraggedIceFreesItsCookie()
	{
		Started();
		// The state is set by hand so the tap hits a known ice bomb.
		Tile(0).JavelState = JewelState.IceBomb;
		Run("tap Tile0", "wait 0.1");
		// Tile0's neighbours are 1 and 3, which fits tiles laid out three to a row; all three are
		// frozen with an Ice child.
		Assert.All(new[] { 0, 1, 3 }, i => Assert.Equal(JewelState.UnActive, Tile(i).JavelState));
		Assert.All(new[] { 0, 1, 3 }, i => Assert.Equal("Ice(Clone)", Tile(i).transform.GetChild(0).gameObject.name));
		Assert.Equal(2, PlayerPrefs.GetInt("IceBombExplosionGPG"));
		// An iced tile cannot be tapped, and the command says so.
		Assert.Equal("no Tile1 to tap", Run("tap Tile1").Trim());

		// At the centre, Tile4 reaches 1, 3, 5 and 7. The counter of 4 matches those four, as 2
		// matched Tile0's two neighbours.
		Tile(4).JavelState = JewelState.Bomb;
		Run("tap Tile4");
		Assert.True(Camera.main.GetComponent<Animation>().isPlaying);
		Assert.All(new[] { 1, 3, 5, 7 }, i => Assert.Equal(JewelState.Tapped, Tile(i).JavelState));
		// The bomb removes the ice from 1 and 3 and resets their recolour time to 5 s, checked to
		// one decimal place.
		Assert.All(new[] { 1, 3 }, i => Assert.Equal(0, Tile(i).transform.childCount));
		Assert.Equal(5f, Tile(1).JevelChangeTime, 1);
		Assert.Equal(4, PlayerPrefs.GetInt("BombsExplosionGPG"));
		var explosion = GameObject.Find("Explosion(Clone)").GetComponent<AudioSource>();
		Assert.True(explosion.isPlaying && explosion.clip.name.StartsWith("explosion "));

		// Tiles 1 and 3 have lost their ice, so the only Ice left is Tile0's, and dragging it
		// frees that tile.
		Run("drag Ice(Clone)");
		Assert.Equal(JewelState.Normal, Tile(0).JavelState);
		Assert.True(Has("IceCrash(Clone)"));
		Assert.Equal(1, PlayerPrefs.GetInt("DestroyedIceGPG"));
	}

	[Fact]
	public void ARecolouredCookieMayTurnIntoABombOfTheTargetColourThatBlinks()
	{
		Started();
		// Difficulty is raised before waiting up to 60 played seconds for a bomb of either kind.
		Plane.AddDifficult(4);
		System.Func<Jevel_Script> bomb = () => Tiles.FirstOrDefault(t => t.JavelState == JewelState.Bomb || t.JavelState == JewelState.IceBomb);
		Until(() => bomb() != null, 60);
		var found = bomb();
		Assert.Equal(Plane.BackgroundColorState, found.JevellColour);
		// Forty samples 0.02 s apart cover 0.8 s. A blink must show both the sprite named after
		// the state and the plain colour sprite.
		var seen = Enumerable.Range(0, 40).Select(i => { Run("wait 0.02"); return Sprite(found.gameObject); }).ToList();
		Assert.Contains(found.JavelState.ToString(), seen);
		Assert.Contains("Set 1 " + found.JevellColour, seen);
	}

	[Fact]
	public void AnAlienComesShootsAGlutThatIsDraggedOffAndDiesWhenTapped()
	{
		Started();
		// Nothing hostile appears in the first 4.9 s, then one appears within the next 11.
		Run("wait 4.9");
		Assert.False(Has("Alien(Clone)") || Has("GlutCannon(Clone)"));
		Until(() => Has("Alien(Clone)") || Has("GlutCannon(Clone)"), 11);
		Until(() => Has("Glut(Clone)"), 60);
		// The glut is parented to the cookie it hits, which turns UnActive.
		var glued = GameObject.Find("Glut(Clone)").transform.parent.GetComponent<Jevel_Script>();
		Assert.Equal(JewelState.UnActive, glued.JavelState);
		Assert.Equal(1, PlayerPrefs.GetInt("GlutCookiesGPG"));
		Run("drag Glut(Clone)");
		Assert.Equal(JewelState.Normal, glued.JavelState);

		Until(() => Has("Alien(Clone)"), 120);
		Run("tap Alien(Clone)");
		Assert.False(Has("Alien(Clone)"));
		Assert.True(Has("AlienBody(Clone)"));
	}

	[Fact]
	public void WhenTheTimeRunsOutTheResultShowsAndANewBestIsSavedAndPosted()
	{
		// One tap plus 2 points gives a score of 3. The 11 s wait passes the 10 s timer, so
		// diamonds become 10 + 3 = 13 and 3 beats the saved best of 1.
		Saved("Diamonds", 10, "Best Score", 1);
		Started();
		Run("tap " + Target().name);
		Game.AddPoints(2);
		string said = Run("wait 11");
		Assert.Equal("3", Text("ScoreText"));
		Assert.Equal("3", Text("BestScoreText"));
		Assert.Equal(13, PlayerPrefs.GetInt("Diamonds"));
		Assert.Equal(3, PlayerPrefs.GetInt("Best Score"));
		Assert.Equal(1, Count(said, "leaderboard LEADERBOARD_ID_PLACEHOLDER 3"));
		Assert.Equal(1, Count(said, "ui leaderboard LEADERBOARD_ID_PLACEHOLDER"));
		Assert.Equal(1, Count(said, "sound crash"));
		// The board is removed at the result.
		Assert.Empty(Tiles);
		// A tap anywhere dismisses the new-best effect.
		Run("tap");
		Assert.False(Has("NewBest(Clone)"));
	}

	[Fact]
	public void PlayAgainStartsAFreshRoundAndBackGoesToTheMenu()
	{
		Started();
		// The milestone raises the scale. The 20 s wait covers the hold and the whole timer, so
		// the round ends.
		Game.AddPoints(49);
		Run("tap " + Target().name);
		Run("wait 20");
		Assert.Equal(UIState.Result, Game.MenuState);
		Run("click GameScript.ReStartGameClick");
		// Play again resets the scale to 1, and a second milestone still shakes.
		Assert.Equal(1f, Plane.GetDifficultScale());
		Assert.Equal(9, Tiles.Length);
		Game.AddPoints(49);
		Assert.Contains("sound shake", Run("tap " + Target().name));
		Assert.Equal(1, Count(Run("wait 20"), "sound crash"));
		// A set chosen in the shop after the game puts a board up; play again keeps to it.
		Run("click GameScript.ShopClick", "click GameScript.UnlockWorld 0", "click GameScript.BackFromSettings", "click GameScript.ReStartGameClick");
		// A board is expected here even though the set was changed after the round.
		Assert.Equal(9, Tiles.Length);
		Run("wait 20", "click GameScript.BackToMainClick");
		Assert.True(Has("Main") && Has("MenuMusic") && !Has("Result"));
	}

	[Fact]
	public void TheShopSellsASetAndPutsAnOwnedSetInUse()
	{
		Open();
		Run("click GameScript.ShopClick", "wait 0.1");
		var first = GameObject.Find("ShopButton1").GetComponent<ShopButton>();
		var second = GameObject.Find("ShopButton2").GetComponent<ShopButton>();
		// The owned first set shows a tick and no price.
		Assert.Equal("Tick", first.OpenIcon.GetComponent<Image>().sprite.name);
		Assert.False(first.Price.gameObject.activeSelf);
		Assert.Equal("Set 2", second.Name.text);
		Assert.Equal("300", second.Price.text);
		Assert.True(second.BuyIcon.activeSelf && !second.OpenIcon.GetComponent<Image>().enabled);

		// Fresh prefs hold 0 diamonds, so the 300 price is refused.
		Run("click GameScript.UnlockWorld 1");
		Assert.Equal(0, Game.WorldsUnlocked[1]);
		// The gift gives 500; buying at 300 leaves 200, and the set shows as owned but not in use.
		Run("click GameScript.AddGifts", "click GameScript.UnlockWorld 1");
		Assert.Equal(200, PlayerPrefs.GetInt("Diamonds"));
		Assert.Equal(1, PlayerPrefs.GetInt("WorldUnlockedArray 1"));
		Assert.Equal("Plus", second.OpenIcon.GetComponent<Image>().sprite.name);
		Assert.False(second.Price.gameObject.activeSelf);

		// Clicking an owned set puts it in use without charging again.
		Run("click GameScript.UnlockWorld 1");
		Assert.Equal(1, PlayerPrefs.GetInt("WorldIndex"));
		Assert.Equal("Set 2 Background", Sprite(GameObject.Find("Background")));
		Assert.Equal("Set 2 Blue", Plane.SpriteBlue.name);
		Assert.True(Has("Set 2 CookieShower(Clone)") && !Has("Set 1 CookieShower(Clone)"));
		Assert.Equal("Tick", second.OpenIcon.GetComponent<Image>().sprite.name);
		Assert.Equal(200, Game.DiamondsPoint);

		Run("click GameScript.BackFromSettings");
		Assert.Equal(UIState.Main, Game.MenuState);
	}

	[Fact]
	public void SettingsToggleSoundAndMusic()
	{
		Open();
		Run("click GameScript.SettingssClick");
		var camera = Camera.main.GetComponent<AudioSource>();
		var music = UnityEngine.Object.FindObjectOfType<MusicController>();
		// The first click with 0.8 mutes the sound and prints nothing. The second restores 0.8 and
		// plays the click, so the level acts as a toggle.
		Assert.Equal("", Run("click GameScript.SetAudioLevel 0.8"));
		Assert.Equal(0f, camera.volume);
		Assert.True(UnityEngine.Object.FindObjectOfType<AudioButton>().On.activeSelf);
		// The music volume of 0.4 is untouched by the sound toggle.
		Assert.Equal(0.4f, music.MenuMusicController.GetComponent<AudioSource>().volume);
		Assert.Equal("sound click", Run("click GameScript.SetAudioLevel 0.8").Trim());
		Assert.Equal(0.8f, camera.volume);

		// The music toggle silences both music sources, then the second click brings back the
		// given level.
		Run("click GameScript.SetAudioMusicLevel 0.4");
		Assert.Equal(0f, music.MenuMusicController.GetComponent<AudioSource>().volume);
		Assert.Equal(0f, music.GameMusicController.GetComponent<AudioSource>().volume);
		Assert.True(UnityEngine.Object.FindObjectOfType<MusicAudioButton>().On.activeSelf);
		Run("click GameScript.SetAudioMusicLevel 0.4");
		Assert.Equal(0.4f, music.GameMusicController.GetComponent<AudioSource>().volume);
	}

	[Fact]
	public void MenuMusicPlaysInMenusAndGameMusicInPlayEachOnARandomTrack()
	{
		Started();
		Run("wait 0.1");
		var game = GameObject.Find("GameMusic").GetComponent<AudioSource>();
		Assert.False(Has("MenuMusic"));
		Assert.True(game.isPlaying);
		Assert.Contains(game.clip.name, new[] { "GameMusic 1", "GameMusic 2" });
		Run("click GameScript.BackToMainClick");
		Assert.True(Has("MenuMusic") && !Has("GameMusic"));
	}

	[Fact]
	public void CreditsShowAndTheUnlockTutorialFlagIsKept()
	{
		Open();
		Run("click GameScript.CreditsClick");
		Assert.True(Has("Credits") && !Has("Main"));
		// Reopening reads the prefs file again, so the 1 here has come through the save.
		Open();
		Assert.Equal(1, Game.UnlockTutorialActive);
	}

	[Fact]
	public void LinksOpenTheirAddresses()
	{
		Open();
		// Each link button prints a url line naming its address.
		Assert.Contains("url http://studio.example", Run("click GameScript.AEButtton"));
		Assert.Contains("url https://www.facebook.com/ExamplePage/?ref=ts&fref=ts", Run("click GameScript.LikeButton"));
	}

	[Fact]
	public void DiamondsAreAddedShownEverywhereAndSaved()
	{
		Open();
		// The gift puts the shown balance at 500. AddDiamonds then adds the score of 7, giving 507
		// on both diamond texts.
		Run("click GameScript.AddGifts");
		Assert.Equal("500", Text("Diamonds"));
		Game.AddPoints(7);
		Run("click GameScript.AddDiamonds", "click GameScript.ShopClick");
		Assert.Equal(new[] { "507", "507" }, Game.DiamondsTextMesh.Select(t => t.text));
		Assert.Equal(507, PlayerPrefs.GetInt("Diamonds"));
	}

	[Fact]
	public void PlayGamesReportsAndOpensItsScreensOnlyWhileSignedIn()
	{
		// With 50 cookies saved, signing in on open reports the first cookies achievement once.
		Saved("CookiesGPG", 50);
		Open();
		Run("wait 0.2");
		Assert.Equal(1, Count(Output, "achievement ACHIEVEMENT_ID_COOKIES_1"));
		// Each screen or report prints exactly one line while signed in.
		Assert.Equal("ui achievements\nui leaderboards\nui leaderboard LB\nachievement A +5\n",
			Run("click Google_Play_Games_Menu.ShowAchievmentUI", "click Google_Play_Games_Menu.ShowLeaderBoardUI",
				"click Google_Play_Games_Menu.ShowSpecifyLeaderBoard LB", "click Google_Play_Games_Menu.Incremental_Achievement A"));
		// After signing out, the achievement call prints nothing.
		Assert.Equal("signed out\n", Run("click Google_Play_Games_Menu.SignOut", "click Google_Play_Games_Menu.Incremental_Achievement A"));
		// The 20 points reach the no-trap streak while signed out, so that achievement only
		// reports when signing in again.
		Game.AddPoints(20);
		Assert.Equal("", Run("wait 0.1"));
		Assert.Equal("signed in\nachievement ACHIEVEMENT_ID_NO_TRAP_1\n", Run("click Google_Play_Games_Menu.LogIn"));
	}

	[Fact]
	public void TheHintStopsGameTimeTheFirstTimeOnlyUntilATap()
	{
		// The tutorial is marked as seen but the hint is not, so the hint shows on start.
		Saved("GameTutorialActive", 1);
		Open();
		Run("click GameScript.StartGameClick");
		Assert.True(Has("HintDialog(Clone)"));
		float timer = Plane.GameTimer;
		Run("wait 1");
		// While the hint is up, game time does not move.
		Assert.Equal(timer, Plane.GameTimer);
		Run("tap");
		Assert.False(Has("HintDialog(Clone)"));
		Run("wait 1");
		Assert.True(Plane.GameTimer < timer - 0.9f);
		// The hint shows only the first time; reopening does not bring it back.
		Open();
		Run("click GameScript.StartGameClick");
		Assert.False(Has("HintDialog(Clone)"));
	}

	[Fact]
	public void ReadersFollowTheScoreAndThePrefsAndEffectsGo()
	{
		Saved("GameTutorialActive", 1, "GameHint", 1, "Best Score", 42, "PlayerName", "Ada");
		Open();
		Assert.Equal("42", GameObject.Find("BestScore3D").GetComponent<TextMesh>().text);
		// The 3D best-score text draws in sorting order 5.
		Assert.Equal(5, GameObject.Find("BestScore3D").GetComponent<MeshRenderer>().sortingOrder);
		Assert.Equal("Ada", Text("PlayerName"));
		Run("click GameScript.StartGameClick");
		Run("tap " + Target().name);
		Assert.Equal("1", Text("Score"));
		Assert.Equal("1", GameObject.Find("Score3D").GetComponent<TextMesh>().text);
		Assert.True(Has("TapEffect(Clone)"));
		// The tap effect is gone within half a second.
		Run("wait 0.5");
		Assert.False(Has("TapEffect(Clone)"));
	}

	[Fact]
	public void ProgressSurvivesARestart()
	{
		Open();
		// The first unlock click buys the set and the second puts it in use. Three tutorial clicks
		// and a tap get past the tutorial and the hint.
		Run("click GameScript.AddGifts", "click GameScript.ShopClick", "click GameScript.UnlockWorld 1", "click GameScript.UnlockWorld 1",
			"click GameScript.BackFromSettings", "click GameScript.StartGameClick", "click TutorialsController.TutorialClick",
			"click TutorialsController.TutorialClick", "click TutorialsController.TutorialClick", "tap");
		Run("tap " + Target().name, "wait 11");
		Open();
		Assert.Equal(1, Game.BestScore);
		// 500 from the gift, less 300 for the set, plus the score of 1, gives 201.
		Assert.Equal(201, Game.DiamondsPoint);
		Assert.Equal(1, Game.WorldsUnlocked[1]);
		Assert.Equal("Set 2 Gray", Plane.SpriteGray.name);
		Assert.Equal(1, PlayerPrefs.GetInt("CookiesGPG"));
		Run("click GameScript.StartGameClick");
		Assert.True(Has("Board(Clone)") && !Has("HintDialog(Clone)"));
	}
}
