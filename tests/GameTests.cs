/*
 * Play-through tests of the TrailGame scene. Each test opens the scene with Play.Open, optionally
 * choosing the level, the unlocked count or the ball. It then drives the scene with Play.Do
 * command strings (touches, waits, axis input, moves and Class.Method calls) and checks shown
 * objects, UI texts, PlayerPrefs, static flags and positions. Play.Output returns what the
 * commands printed, which is how the ad stub's lines are seen. With no level given the scene plays
 * level 2, as the "Level 2" texts and Level2(Clone) show.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
	/// <summary>
	/// Read fresh on every use, so it follows the camera through its turns.
	/// </summary>
	static Vector3 Camera => GameObject.FindWithTag("MainCamera").transform.position;

	[Fact]
	public void EnteringALevelLoadsItsPrefabBallPagesCoinsAndMusic()
	{
		// The Level3 prefab's clone is shown while the prefab itself stays hidden, and ball 2
		// wears Magneto, the same second ball MenuTests reach with one NextBall.
		Play.Open("TrailGame", level: 3, ball: 2);
		Assert.True(Play.Shown("Level3(Clone)"));
		Assert.False(Play.Shown("Level3"));
		Assert.Equal("Magneto", Play.Obj("Ball").GetComponent<Renderer>().material.name);
		Assert.True(Play.Shown("Controls_UI"));
		Assert.False(Play.Shown("LevelComplete_UI") || Play.Shown("LoadingPage") || Play.Shown("HelpPopup_UI"));
		Assert.Equal("0", Play.Text("MyCoinsCount"));
		// By 3.5 seconds the ball has settled at scale 0.7, the music at volume 0.75 and the
		// camera at (0, 4.5, -7), and level 3 shows no help, unlike level 1 below.
		Play.Do("wait 3.5");
		Assert.Equal(0.7f, Play.Obj("Ball").transform.localScale.x, 2);
		Assert.Equal(0.75f, Play.Obj("PlayArea_BGS").GetComponent<AudioSource>().volume, 2);
		Play.Near(new Vector3(0, 4.5f, -7), Camera);
		Assert.False(Play.Shown("HelpPopup_UI"));
	}

	[Fact]
	public void LevelOneShowsTheHelpThatPausesUntilHidden()
	{
		Play.Open("TrailGame", level: 1);
		// The help appears on level 1 by 2.1 seconds and holds timeScale at 0 until Hide_Help sets
		// it back to 1.
		Play.Do("wait 2.1");
		Assert.True(Play.Shown("HelpPopup_UI"));
		Assert.Equal(0, Time.timeScale);
		Play.Do("GameManager.Hide_Help");
		Assert.False(Play.Shown("HelpPopup_UI"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TheCameraTurnsAtTriggersAndTheBallRollsWhereItLooks()
	{
		Play.Open("TrailGame");
		// Touching CamLeft retags it Untagged, and 2 seconds later the camera has swung from (0,
		// 4.5, -7) to (-7, 4.5, 0), a quarter turn around the ball.
		Play.Do("touch CamLeft", "wait 2");
		Assert.Equal("Untagged", Play.Obj("CamLeft").tag);
		Play.Near(new Vector3(-7, 4.5f, 0), Camera);
		// Holding Vertical at 1 for 0.5 seconds then moves the ball more than 3 along +x with z
		// kept at 0, the direction the turned camera faces.
		Play.Do("axis Vertical 1", "wait 0.5");
		Vector3 ball = Play.Where("Ball");
		Assert.True(ball.x > 3, "ball at " + ball);
		Assert.Equal(0, ball.z, 2);
	}

	[Fact]
	public void ASavePointIsRecordedAndPlacesTheBallWhenTheLevelLoads()
	{
		Play.Open("TrailGame");
		// The ball starts at (0, 1, 0); touching SavePoint1 then SavePoint2 leaves only savepoint2
		// set, and a reload then starts the ball at (0, 0, 40).
		Play.Near(new Vector3(0, 1, 0), Play.Where("Ball"));
		Play.Do("touch SavePoint1", "touch SavePoint2");
		Assert.False(Savepoints.savepoint1);
		Assert.True(Savepoints.savepoint2);
		Play.Load("TrailGame");
		Play.Near(new Vector3(0, 0, 40), Play.Where("Ball"));
	}

	[Fact]
	public void AFallAfterASavePointContinuesThereWithTheSavedCameraTurns()
	{
		Play.Open("TrailGame");
		// A fall is made by moving the ball 20 down and waiting 0.1 seconds. Continuing retags
		// CamRight, keeps the ball kinematic for 3 seconds, then restores speed 50 with the ball
		// at (0, 0.5, 30) and the camera at (-7, 4, 30), still turned left, so the CamRight turn
		// taken after the save point is dropped.
		Play.Do("touch CamLeft", "touch SavePoint1", "touch CamRight", "move Ball 0 -20 0", "wait 0.1");
		Assert.True(Play.Shown("SavePoint_UI"));
		Assert.Equal("LEVEL 2", Play.Text("SavePointLevel"));
		Assert.Equal(0, Play.Obj("Ball").GetComponent<PlayerController>().speed);
		Play.Do("GameManager.ContinueBtnAtSavePoint_Pressed");
		Assert.False(Play.Shown("SavePoint_UI"));
		Assert.Equal("CamRight", Play.Obj("CamRight").tag);
		Assert.True(Play.Obj("Ball").GetComponent<Rigidbody>().isKinematic);
		Play.Do("wait 3");
		Assert.False(Play.Obj("Ball").GetComponent<Rigidbody>().isKinematic);
		Assert.Equal(50, Play.Obj("Ball").GetComponent<PlayerController>().speed);
		Play.Near(new Vector3(0, 0.5f, 30), Play.Where("Ball"));
		Play.Near(new Vector3(-7, 4, 30), Camera);
	}

	[Fact]
	public void ClosingTheSavePointPageFailsTheLevel()
	{
		Play.Open("TrailGame");
		// Closing the save-point page ends on the fail page instead and clears savepoint1.
		Play.Do("touch SavePoint1", "move Ball 0 -20 0", "wait 0.1", "ButtonClickEvents.CloseBtnAtSavePoint_Pressed");
		Assert.False(Play.Shown("SavePoint_UI"));
		Assert.True(Play.Shown("LevelFail_UI"));
		Assert.False(Savepoints.savepoint1);
	}

	[Fact]
	public void AFallWithoutASavePointFailsTheLevel()
	{
		Play.Open("TrailGame");
		// With no save point the fall goes straight to the fail page, with the banner and
		// fail-animation sound at once and, 2 seconds later, the interstitial, the 0.8-alpha
		// background and the fail music.
		string output = Play.Output("move Ball 0 -20 0", "wait 0.1");
		Assert.True(Play.Shown("LevelFail_UI"));
		Assert.False(Play.Shown("Controls_UI"));
		Assert.Equal("Level 2", Play.Text("FailLevel"));
		Assert.Contains("Ad: banner at GAMEOVER", output);
		Assert.True(Play.Obj("LevelFailAnim_BGS").GetComponent<AudioSource>().isPlaying);
		output = Play.Output("wait 2");
		Assert.Contains("Ad: interstitial shown", output);
		Assert.Equal(0.8f, Play.Obj("BlackBg").GetComponent<Image>().color.a, 2);
		Assert.True(Play.Obj("LevelFail_BGS").GetComponent<AudioSource>().isPlaying);
	}

	/// <summary>
	/// Rows are level, unlocked count before, unlocked count after finishing: 2 of 2 unlocks 3, 25
	/// of 25 stays at the cap of 25, and level 2 with 5 unlocked keeps 5 rather than lowering it.
	/// </summary>
	[Theory]
	[InlineData(2, 2, 3)]
	[InlineData(25, 25, 25)]
	[InlineData(2, 5, 5)]
	public void CompletingALevelUnlocksTheNextUpTo25(int level, int unlocked, int after)
	{
		Play.Open("TrailGame", level, unlocked);
		Play.Do("touch Finish");
		Assert.Equal(after, PlayerPrefs.GetInt(StaticVariables.prefs_Lvls));
	}

	[Fact]
	public void TheFinishShowsTheCompletePageWithScoreAndStars()
	{
		Play.Open("TrailGame");
		// Finishing level 2 without coins scores 1000; the Ufo waits 5 above and 2 ahead of the
		// ball, and Star2 starts at scale 10 and has shrunk to 1 three seconds later.
		string output = Play.Output("touch Finish", "wait 0.6");
		Assert.True(Play.Shown("LevelComplete_UI"));
		Assert.True(Play.Shown("BlackBg"));
		Assert.False(Play.Shown("Controls_UI"));
		Assert.Equal("Level 2", Play.Text("CompleteLevel"));
		Assert.Equal("1000", Play.Text("TotalScore"));
		Assert.Equal("0", Play.Text("TotalCoins"));
		Assert.Contains("Ad: interstitial shown", output);
		Assert.Equal(1, Play.Count("FinishEffect(Clone)"));
		Play.Near(Play.Where("Ball") + new Vector3(0, 5, 2), Play.Where("Ufo"));
		Assert.True(Play.Shown("Star2"));
		Assert.Equal(10, Play.Obj("Star2").transform.localScale.x, 2);
		Play.Do("wait 3");
		Assert.Equal(1, Play.Obj("Star2").transform.localScale.x, 2);
	}

	[Fact]
	public void CoinsAreCountedShownAndAddedToTheCoinsThatBuyBalls()
	{
		Play.Open("TrailGame");
		// Each touched coin hides, spawns one CoinEffect clone and raises the count; the finish
		// shows the 2 level coins and saves them under TotalCoins.
		Play.Do("touch Coin1", "touch Coin2");
		Assert.Equal("2", Play.Text("MyCoinsCount"));
		Assert.False(Play.Shown("Coin1"));
		Assert.Equal(2, Play.Count("CoinEffect(Clone)"));
		Play.Do("touch Finish");
		Assert.Equal("2", Play.Text("LevelCoins"));
		Assert.Equal(2, PlayerPrefs.GetInt(StaticVariables.TotalCoins));
	}

	[Fact]
	public void PauseFreezesTimersAndTweensUntilResumed()
	{
		Play.Open("TrailGame");
		// Comparing the whole Step position after 3 paused seconds catches any movement, and the
		// laser fires its first shot only within 1.5 seconds of resuming.
		Play.Do("wait 1", "ButtonClickEvents.PauseBtn_Pressed");
		Vector3 step = Play.Where("MeveStep.Step");
		Play.Do("wait 3");
		Assert.True(Play.Shown("Pause_UI"));
		Assert.False(StaticVariables.Is_GameStart);
		Assert.Equal(step, Play.Where("MeveStep.Step"));
		Assert.Equal(0, Play.Count("LaserShoot.m_shotPrefab(Clone)"));
		Play.Do("ButtonClickEvents.ResumeBtn_Pressed", "wait 1.5");
		Assert.False(Play.Shown("Pause_UI"));
		Assert.True(StaticVariables.Is_GameStart);
		Assert.NotEqual(step, Play.Where("MeveStep.Step"));
		Assert.Equal(1, Play.Count("LaserShoot.m_shotPrefab(Clone)"));
	}

	[Fact]
	public void HomeGoesThroughTheLoadingPageToTheMenu()
	{
		Play.Open("TrailGame");
		Play.Do("ButtonClickEvents.HomeBtn_Pressed", "wait 0.5");
		Assert.True(Play.Shown("LoadingPage"));
		Play.Do("wait 1");
		Assert.Equal("Menu", Host.SceneName);
		Assert.True(Play.Shown("Menu_UI"));
	}

	[Fact]
	public void ReplayReloadsTheLevelFromItsStart()
	{
		Play.Open("TrailGame");
		GameManager played = GameManager.Instance;
		// SavePoint1 is touched before Replay, yet the new GameManager starts the ball back at (0,
		// 1, 0), so a replay does not resume from a save point.
		Play.Do("touch SavePoint1", "ButtonClickEvents.ReplayBtn_Pressed", "wait 0.1");
		Assert.NotSame(played, GameManager.Instance);
		Assert.True(Play.Shown("Level2(Clone)"));
		Play.Near(new Vector3(0, 1, 0), Play.Where("Ball"));
	}

	[Fact]
	public void NextGoesBackToTheLevelSelection()
	{
		Play.Open("TrailGame");
		// Next reaches the level selection, the same page MenuTests get by setting Is_ShowLevels.
		Play.Do("touch Finish", "ButtonClickEvents.NextBtn_Pressed", "wait 1.5");
		Assert.Equal("Menu", Host.SceneName);
		Assert.True(Play.Shown("LevelSelection_UI"));
		Assert.False(Play.Shown("Menu_UI"));
	}

	[Fact]
	public void ShareAndRatePopUpsReplaceTheCompletePage()
	{
		Play.Open("TrailGame");
		Play.Do("touch Finish", "GameManager.ShowSharePopUp");
		Assert.True(Play.Shown("SharePopup_UI"));
		Assert.False(Play.Shown("LevelComplete_UI"));
		Play.Do("GameManager.ShowRatePopUp");
		Assert.True(Play.Shown("RatePopup_UI"));
		Assert.False(Play.Shown("SharePopup_UI"));
		Play.Do("GameManager.CloseAllShowRatePopUp");
		Assert.False(Play.Shown("RatePopup_UI"));
	}

	[Fact]
	public void TheTestLevelIsLevel11WithTheFirstBall()
	{
		// Even with ball 3 chosen, TestLevelFunction makes the next load play level 11 with the
		// first ball, Tango.
		Play.Open("TrailGame", ball: 3);
		Play.Do("GameManager.TestLevelFunction");
		Play.Load("TrailGame");
		Assert.True(Play.Shown("Level11(Clone)"));
		Assert.Equal("Tango", Play.Obj("Ball").GetComponent<Renderer>().material.name);
	}
}
