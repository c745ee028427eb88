/*
 * Checks the game's rules at their edges by setting fields such as the score, timer, difficulty or
 * diamond balance directly. Each case then runs one Engine.Step or a command, so the game reacts
 * to the new value before the assert.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The rules the jobs rest on, at their bounds.</summary>
public class Rules : Play
{
	[Fact]
	public void TheScoreTextShortensAtItsBounds()
	{
		Started();
		// Text is truncated, not rounded: 999999 shows as 999K, and 1000 K becomes 1M.
		var cases = new[] { (9999, "9999"), (10000, "10K"), (999999, "999K"), (1000000, "1M"), (999999999, "999M"), (1000000000, "1B") };
		foreach (var (score, text) in cases)
		{
			Game.Score = score;
			Engine.Step();
			Assert.Equal(text, Text("GameScore"));
		}
	}

	[Fact]
	public void AddTimeStopsAtTheFullTimeAndAtZeroWhichEndsTheGame()
	{
		Started();
		// The timer is already full, so adding 5 is clamped to GameTime.
		Plane.AddTime(5);
		Assert.Equal(Plane.GameTime, Plane.GameTimer);
		Plane.AddTime(-100);
		Assert.Equal(0f, Plane.GameTimer);
		// A zero timer ends the round on the next frame.
		Engine.Step();
		Assert.Equal(UIState.Result, Game.MenuState);
	}

	[Fact]
	public void MilestonesRaiseDifficultyOnlyUpTo800AndTheScaleNeverPasses5()
	{
		Started();
		// Each score is stepped so each milestone is seen. The scale stops at 3.5 after 800, and
		// 900 and 1000 add nothing.
		foreach (int score in new[] { 50, 75, 100, 150, 200, 250, 300, 400, 500, 600, 700, 800, 900, 1000 })
		{
			Game.Score = score;
			Engine.Step();
		}
		Assert.Equal(3.5f, Plane.GetDifficultScale());
		// Adding 10 difficulty is capped at a scale of 5.
		Plane.AddDifficult(10);
		Assert.Equal(5f, Plane.GetDifficultScale());
	}

	[Fact]
	public void ASetCostingTheWholeBalanceIsBoughtAndOneShortIsNot()
	{
		Open();
		Run("click GameScript.ShopClick");
		// 299 is one short of the 300 price, so nothing changes.
		Game.DiamondsPoint = 299;
		Run("click GameScript.UnlockWorld 1");
		Assert.Equal(0, Game.WorldsUnlocked[1]);
		Assert.Equal(299, Game.DiamondsPoint);
		Game.DiamondsPoint = 300;
		Run("click GameScript.UnlockWorld 1");
		Assert.Equal(1, Game.WorldsUnlocked[1]);
		Assert.Equal(0, PlayerPrefs.GetInt("Diamonds"));
	}

	[Fact]
	public void TheShopArrowsStopAtBothEndsAndHideThere()
	{
		Open();
		Run("click GameScript.ShopClick", "wait 0.1");
		var left = GameObject.Find("ArrowLeft").GetComponent<Image>();
		var right = GameObject.Find("ArrowRight").GetComponent<Image>();
		Assert.True(!left.enabled && right.enabled);
		// Left is disabled at the start and right is disabled at the end. The second step right
		// presses at the end and moves nothing, since one step left already disables the left
		// arrow again.
		Run("click ShopContentMoveController.Arrow 1", "click ShopContentMoveController.Arrow 1");
		Assert.True(left.enabled && !right.enabled);
		Run("click ShopContentMoveController.Arrow -1");
		Assert.True(!left.enabled && right.enabled);
		Run("wait 1");
		// After the move settles, the content is back at x 0, to two decimal places.
		Assert.Equal(0f, GameObject.Find("Content").transform.position.x, 2);
	}

	[Fact]
	public void TheShopReturnsToTheScreenItWasOpenedFrom()
	{
		Started();
		// The shop returns to the play state it was opened from, and to settings when opened from
		// there.
		Run("click GameScript.ShopClick", "click GameScript.BackFromSettings");
		Assert.Equal(UIState.Disable, Game.MenuState);
		Run("click GameScript.SettingssClick", "click GameScript.ShopClick", "click GameScript.BackFromSettings");
		Assert.Equal(UIState.Settings, Game.MenuState);
	}

	[Fact]
	public void TheNoTrapStreakRestartsAtABomb()
	{
		Started();
		// 19 points, then a bomb, then 19 more makes 38, but only 19 since the bomb. One more
		// point reaches 20 since the bomb and the no-trap achievement fires.
		Game.AddPoints(19);
		Tile(4).JavelState = JewelState.Bomb;
		Run("tap Tile4");
		Game.AddPoints(19);
		Assert.DoesNotContain("NO_TRAP", Run("wait 0.1"));
		Game.AddPoints(1);
		Assert.Contains("achievement ACHIEVEMENT_ID_NO_TRAP_1", Run("wait 0.1"));
	}
}
