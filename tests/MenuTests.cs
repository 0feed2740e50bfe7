/*
 * Tests of the Menu scene: which page it opens on, the level grid with its locks and scroll, and
 * the ball shop, where balls are browsed, bought with coins, unlocked by videos or sharing, and
 * played. The ball-shop tests start from Play.OpenBalls. Unlocks are saved as a string with one
 * '0' or '1' per ball in browsing order. It reads "10000" when only the first ball, Tango, is
 * open, and the tests read it back to see which ball a call unlocked.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	[Fact]
	public void OpensOnTheMenuAndAfterALevelOnTheLevelSelection()
	{
		Play.Open("Menu");
		Assert.True(Play.Shown("Menu_UI"));
		Assert.False(Play.Shown("LevelSelection_UI"));
		// The flag is cleared by the load, so it turns the menu to the level selection once only.
		StaticVariables.Is_ShowLevels = true;
		Play.Load("Menu");
		Assert.False(Play.Shown("Menu_UI"));
		Assert.True(Play.Shown("LevelSelection_UI"));
		Assert.False(StaticVariables.Is_ShowLevels);
	}

	/// <summary>
	/// Rows are the saved unlocked count, the count then shown and saved, and the Levels scroll y:
	/// a saved 0 becomes 1 with y at -1020, and 5 stays 5 with y at -1960.
	/// </summary>
	[Theory]
	[InlineData(0, 1, -1020)]
	[InlineData(5, 5, -1960)]
	public void PlayShowsTheLabelledLevelsLockedAboveTheUnlockedCountAndScrolls(int saved, int unlocked, float scroll)
	{
		Play.Open("Menu", unlocked: saved);
		Play.Do("ButtonClickEvents.PlayBtn_Pressed", "wait 1.5");
		Assert.False(Play.Shown("Menu_UI"));
		Assert.Equal("Level 12", Play.Obj("Level12").transform.FindChild("Levelnumber").GetComponent<Text>().text);
		Assert.False(Locked(unlocked));
		Assert.True(Locked(unlocked + 1));
		Assert.Equal(unlocked, PlayerPrefs.GetInt(StaticVariables.prefs_Lvls));
		Assert.Equal(scroll, Play.Obj("Levels").transform.localPosition.y, 2);
	}

	/// <summary>
	/// A level counts as locked while its own Lock child is active, whatever its parents are.
	/// </summary>
	static bool Locked(int level) => Play.Obj("Level" + level).transform.FindChild("Lock").gameObject.activeSelf;

	[Fact]
	public void OnlyAnUnlockedLevelOpensTheBallSelection()
	{
		Play.Open("Menu", level: 0);
		// Level 2 is refused and my_levelSelected stays 0, while level 1 is taken and opens the
		// ball page; the level number icon then hides the grid and leaves the ball page up.
		Play.Do("ButtonClickEvents.PlayBtn_Pressed", "LevelSelectionManager.GotoCarSelection 2");
		Assert.False(Play.Shown("BallSelection_UI"));
		Assert.Equal(0, StaticVariables.my_levelSelected);
		Play.Do("LevelSelectionManager.GotoCarSelection 1");
		Assert.True(Play.Shown("BallSelection_UI"));
		Assert.Equal(1, StaticVariables.my_levelSelected);
		Play.Do("ButtonClickEvents.LvlsNumberIcon_Pressed");
		Assert.False(Play.Shown("LevelSelection_UI"));
		Assert.True(Play.Shown("BallSelection_UI"));
	}

	[Fact]
	public void BrowsingShowsEachBallWithItsButtonsAndTexts()
	{
		Play.OpenBalls();
		// Browsing runs from Tango to Nova, the fifth and last ball, where Btn_Next hides; Magneto
		// costs 1000 and 3 videos, Nova 4000 and 10 videos.
		Play.Do("BallSelectionManager.NextBall");
		Assert.Equal("Magneto", Play.Text("BallName"));
		Assert.Equal("Magneto", Play.Obj("Ball").GetComponent<Renderer>().material.name);
		Assert.True(Play.Shown("Btn_Buy") && Play.Shown("Btn_3Video") && Play.Shown("Btn_Prev"));
		Assert.False(Play.Shown("Btn_Play"));
		Assert.Equal("Cost: 1000", Play.Text("Cost"));
		Assert.Equal("Watch 3 Videos \n to Unlock Ball", Play.Text("Videos"));
		Play.Do("BallSelectionManager.NextBall", "BallSelectionManager.NextBall", "BallSelectionManager.NextBall", "BallSelectionManager.NextBall");
		Assert.Equal("Nova", Play.Text("BallName"));
		Assert.True(Play.Shown("Btn_10Video"));
		Assert.False(Play.Shown("Btn_Next"));
		Assert.Equal("Cost: 4000", Play.Text("Cost"));
		Play.Do("BallSelectionManager.PrevBall", "BallSelectionManager.PrevBall", "BallSelectionManager.PrevBall", "BallSelectionManager.PrevBall");
		Assert.Equal("Tango", Play.Text("BallName"));
		Assert.True(Play.Shown("Btn_Play"));
		Assert.False(Play.Shown("Btn_Prev") || Play.Shown("Btn_Buy"));
	}

	[Theory]
	[InlineData(1000, true)]
	[InlineData(999, false)]
	public void BuyingTakesTheShownCostOrOpensTheStore(int coins, bool bought)
	{
		// Exactly the shown cost is enough: 1000 coins buy Magneto, leaving 0 under "TotalCoinsA"
		// and the string "11000", while 999 opens the store and changes nothing.
		Play.OpenBalls();
		PlayerPrefs.SetInt(StaticVariables.TotalCoins, coins);
		Play.Do("BallSelectionManager.NextBall", "BallSelectionManager.CheckBallBuy");
		Assert.Equal(bought, Play.Shown("Btn_Play"));
		Assert.Equal(!bought, Play.Shown("StorePopup_UI"));
		Assert.Equal(bought ? 0 : coins, PlayerPrefs.GetInt("TotalCoinsA"));
		Assert.Equal(bought ? "11000" : "10000", PlayerPrefs.GetString(StaticVariables.TotalUnlocked_Balls));
	}

	/// <summary>
	/// Rows are the NextBall steps to the ball, the reward call and the videos needed, 3, 5, 7 and
	/// 10 for balls two to five, with WatchSuccess also counting for ball two; videos - 1 calls
	/// leave one video to go and the ball still locked.
	/// </summary>
	[Theory]
	[InlineData(1, "WatchVideoSecBall 0", 3)]
	[InlineData(2, "WatchVideoThirdBall 0", 5)]
	[InlineData(3, "WatchVideoFourthBall 0", 7)]
	[InlineData(4, "WatchVideoFifthBall 0", 10)]
	[InlineData(1, "WatchSuccess", 3)]
	public void EachVideoCountsDownAndTheLastUnlocksTheShownBall(int nexts, string call, int videos)
	{
		Play.OpenBalls();
		for (int i = 0; i < nexts; i++)
			Play.Do("BallSelectionManager.NextBall");
		for (int i = 1; i < videos; i++)
			Play.Do("BallSelectionManager." + call);
		Assert.Equal("Watch 1 Videos \n to Unlock Ball", Play.Text("Videos"));
		Assert.False(Play.Shown("Btn_Play"));
		Play.Do("BallSelectionManager." + call);
		Assert.True(Play.Shown("Btn_Play"));
		// OnBFBConnectSuccess unlocks the ball on show, here the one before, so index nexts can
		// only read '1' because the videos saved that unlock.
		Play.Do("BallSelectionManager.PrevBall", "BallSelectionManager.OnBFBConnectSuccess");
		Assert.Equal('1', PlayerPrefs.GetString(StaticVariables.TotalUnlocked_Balls)[nexts]);
	}

	[Fact]
	public void ShareAddsCoinsAndThePopUpsUnlockAndClose()
	{
		Play.OpenBalls();
		Play.Obj("ShareFbPopup").SetActive(true);
		// Sharing shows 500 coins, stores the key "3DBALLTRAILS" and hides the pop-up;
		// CloseSharePopup hides it with no reward.
		Play.Do("BallSelectionManager.ShareBtnPressedAtFb");
		Assert.Equal("500", Play.Text("CoinsText"));
		Assert.True(PlayerPrefs.HasKey("3DBALLTRAILS"));
		Assert.False(Play.Shown("ShareFbPopup"));
		Play.Obj("ShareFbPopup").SetActive(true);
		Play.Do("BallSelectionManager.CloseSharePopup");
		Assert.False(Play.Shown("ShareFbPopup"));
		// Connecting on the third ball unlocks only that one, giving "10100".
		Play.Do("BallSelectionManager.NextBall", "BallSelectionManager.NextBall", "BallSelectionManager.OnBFBConnectSuccess");
		Assert.Equal("10100", PlayerPrefs.GetString(StaticVariables.TotalUnlocked_Balls));
		Assert.True(Play.Shown("Btn_Play"));
		Play.Do("BallSelectionManager.NextBall", "BallSelectionManager.CheckBallLocks", "BallSelectionManager.ChangeBallTexs");
		Assert.True(Play.Shown("Btn_Play"));
		Assert.False(Play.Shown("Btn_7Video"));
		Assert.Equal("Tango", Play.Obj("Ball").GetComponent<Renderer>().material.name);
		Play.Do("ButtonClickEvents.CloseBtnAtUnlockBall_Pressed");
		Assert.False(Play.Shown("UnlockBalls_UI"));
	}

	[Fact]
	public void PlayingAChosenBallLoadsTheLevelThroughTheLoadingPage()
	{
		Play.OpenBalls();
		// Starting with Magneto removes the banner, records ball 2, shows the loading page by 0.5
		// seconds and loads level 1 of TrailGame by 1.5 seconds.
		string output = Play.Output("BallSelectionManager.NextBall", "BallSelectionManager.OnBFBConnectSuccess", "BallSelectionManager.NextButtonPressedAtBallSelect", "wait 0.5");
		Assert.Contains("Ad: banner removed", output);
		Assert.Equal(2, StaticVariables.my_ballSelected);
		Assert.True(Play.Shown("LoadingPage"));
		Play.Do("wait 1");
		Assert.Equal("TrailGame", Host.SceneName);
		Assert.True(Play.Shown("Level1(Clone)"));
		Assert.Equal("Magneto", Play.Obj("Ball").GetComponent<Renderer>().material.name);
	}

	[Fact]
	public void ButtonSoundsPlayTheirClipsAtTheMainCamera()
	{
		Play.Open("Menu");
		// "Sound: name at point" is the line the AudioSource.PlayClipAtPoint stub prints, so both
		// clips play at the origin.
		string output = Play.Output("ButtonClickEvents.Btn_Sound", "ButtonClickEvents.MenuBtn_Sound");
		Assert.Contains("Sound: BUTTON at (0.00, 0.00, 0.00)", output);
		Assert.Contains("Sound: MENUBUTTON at (0.00, 0.00, 0.00)", output);
	}

	[Fact]
	public void LoggedButtonsOnlyLog()
	{
		Play.Open("Menu");
		string output = Play.Output("ButtonClickEvents.WatchVidGetCoins_Pressed", "ButtonClickEvents.UnlockBallBtn_Pressed", "ButtonClickEvents.UnlockLevelsBtn_Pressed");
		// After splitting on newlines and trimming, exactly these three lines remain, so the three
		// buttons print only and the main menu stays up.
		Assert.Equal(new[] { "adding coins in google ad mob handlerTotalCoinsA", "balls unlocked", "levels unlocked" }, output.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries));
		Assert.True(Play.Shown("Menu_UI"));
	}
}
