/*
 * Builds the two scenes the example can load, creating each GameObject in code and filling the
 * game scripts' public fields as a saved scene would. Register binds scene names to the Menu and
 * TrailGame builders, and Host runs a builder when its scene loads. Menu wires MenuManager with
 * its pages, 25 level buttons and the ball-selection page. TrailGame wires the camera, the Player
 * ball, and GameManager with its pages and 25 inactive levels. Each level holds tagged trigger
 * spots, coins and one object of every type in Pieces, whose GameObject, GameObject[] and
 * Transform fields are filled by reflection.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// These are the behaviour types placed once in every level; an entry's index fixes its grid
	/// position in Level, so reordering the list moves pieces.
	/// </summary>
	static readonly Type[] Pieces = {
		typeof(AxeBladeRotate), typeof(BoxesScaleAi), typeof(BoxesUpDown), typeof(FanWeight), typeof(GlobeRotates),
		typeof(HammerLeftRight), typeof(HammerRotate), typeof(LiftToFroLvl2), typeof(LightPoleMove), typeof(MeveStep),
		typeof(MovePlateTen), typeof(MoveSinglePlate), typeof(MoveThreadPlates), typeof(Platesmovewithboxe), typeof(RollingToFro),
		typeof(RotSphere), typeof(RotToFroLvl3), typeof(RotateAxeToandFro), typeof(RotateHorizon), typeof(SeaSawLvl3),
		typeof(SeaSawMove), typeof(SinglePalteMoveLvl5), typeof(SinglePlateToFroLvl2), typeof(StageAnim), typeof(StartingGateAnim),
		typeof(StepsMovingThread), typeof(StepsMovingThreadT), typeof(StepsPianoMove), typeof(StepsToandFro), typeof(ThreadsStepsMove),
		typeof(TwoSidesHammerHit), typeof(ZdirMovePlate), typeof(platesmove), typeof(Coins), typeof(AsteroidMovement),
		typeof(MaterialMover), typeof(LaserShoot), typeof(FallPlates), typeof(Trig_Boxes), typeof(SpeedBallCold),
		typeof(circlecomponent), typeof(circlepoint)
	};

	public static void Register()
	{
		Host.RegisterScene("Menu", Menu);
		Host.RegisterScene("TrailGame", TrailGame);
	}

	static void Menu()
	{
		MainCamera();
		// Both scenes add GameConfigs, whose Awake stores itself in GameConfigs.mee.
		Make("GameConfigs").AddComponent<GameConfigs>();
		Make("ButtonClickEvents").AddComponent<ButtonClickEvents>();
		GameObject canvas = Make("Canvas");
		MenuManager menu = Make("MenuManager").AddComponent<MenuManager>();
		menu.Menu_UI = Make("Menu_UI", canvas);
		// Pages made inactive are skipped by the awakening pass in Host.LoadScene, so their
		// scripts get no Awake during the load.
		menu.LevelSelection_UI = Make("LevelSelection_UI", canvas, false);
		LevelSelectionManager levels = menu.LevelSelection_UI.AddComponent<LevelSelectionManager>();
		levels.Levelsobj = Make("Levels", menu.LevelSelection_UI);
		// The buttons are named Level1 to Level25, each with a Levelnumber label and a Lock child.
		for (int i = 1; i <= 25; i++)
		{
			GameObject level = Make("Level" + i, levels.Levelsobj);
			Label("Levelnumber", level);
			Make("Lock", level);
		}
		GameObject page = menu.BallSelection_UI = Make("BallSelection_UI", canvas, false);
		BallSelectionManager balls = page.AddComponent<BallSelectionManager>();
		// This ball is not tagged Player, so the touch command finds no ball in the Menu scene.
		balls.my_playerBall = Ball();
		balls.mat_Ball = BallMaterials();
		balls.Effect = Make("Effect");
		balls.Btn_Next = Make("Btn_Next", page).AddComponent<Image>();
		balls.Btn_Prev = Make("Btn_Prev", page).AddComponent<Image>();
		balls.NextToGamePlay_Btn = Make("Btn_Play", page).AddComponent<Image>();
		balls.Btn_Buy = Make("Btn_Buy", page, false);
		Label("Cost", balls.Btn_Buy);
		balls.Btn_3Video = Make("Btn_3Video", page, false);
		balls.Btn_5Video = Make("Btn_5Video", page, false);
		balls.Btn_7Video = Make("Btn_7Video", page, false);
		balls.Btn_10Video = Make("Btn_10Video", page, false);
		// The labels are listed in the same order as the 3, 5, 7 and 10 video buttons.
		balls.Text_UpgradeVideoCount = new[] { Label("Videos", balls.Btn_3Video), Label("Videos", balls.Btn_5Video), Label("Videos", balls.Btn_7Video), Label("Videos", balls.Btn_10Video) };
		balls.BallName = Label("BallName", page);
		balls.BallCost = new[] { 1000, 2000, 3000, 4000 };
		balls.ShareFbPopup = Make("ShareFbPopup", page);
		menu.StorePopup_UI = Make("StorePopup_UI", canvas, false);
		// UnlockBalls_UI sits under the ball page rather than the canvas, so it is active in the
		// hierarchy only while that page is.
		menu.UnlockBalls_UI = Make("UnlockBalls_UI", page);
		menu.CoinsText = Label("CoinsText", canvas);
		menu.LoadingBG = LoadingPage(canvas, out menu.LoadingPageStuff);
	}

	static void TrailGame()
	{
		GameObject camera = MainCamera();
		CameraController follow = camera.AddComponent<CameraController>();
		GameObject ball = Ball();
		// The Player tag lets Program's touch command find this ball. The Rigidbody is what
		// PlayerController.Start fetches, and Host.Touch passes this Collider to the other side.
		ball.tag = "Player";
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<Collider>();
		ball.AddComponent<PlayerController>();
		follow.Target = ball.transform;
		GameObject canvas = Make("Canvas");
		GameManager game = Make("GameManager").AddComponent<GameManager>();
		game.my_playerBall = ball;
		game.mat_Ball = BallMaterials();
		game.Cam = camera.GetComponent<Camera>();
		game.LevelFail_UI = Make("LevelFail_UI", canvas, false);
		LevelFailPage fail = game.LevelFail_UI.AddComponent<LevelFailPage>();
		fail.BlackBg = Dimmer(game.LevelFail_UI);
		fail.Btns = Row("FailButton", game.LevelFail_UI, 3);
		fail.Panel_Tit = Row("FailTitle", game.LevelFail_UI, 2);
		fail.LevelNumber = Label("FailLevel", game.LevelFail_UI);
		game.LevelComplete_UI = Make("LevelComplete_UI", canvas, false);
		LevelCompletePage complete = game.LevelComplete_UI.AddComponent<LevelCompletePage>();
		complete.TotalScore_V = Label("TotalScore", game.LevelComplete_UI);
		complete.Coins_Level = Label("LevelCoins", game.LevelComplete_UI);
		complete.TotalCoins = Label("TotalCoins", game.LevelComplete_UI);
		complete.LevelNumber = Label("CompleteLevel", game.LevelComplete_UI);
		complete.BlackBg = Dimmer(game.LevelComplete_UI);
		complete.Btns = Row("CompleteButton", game.LevelComplete_UI, 5);
		complete.Panel_Tit = Row("CompleteTitle", game.LevelComplete_UI, 4);
		complete.Stars = Row("Star", game.LevelComplete_UI, 3, false);
		game.Pause_UI = Make("Pause_UI", canvas, false);
		game.Controls_UI = Make("Controls_UI", canvas);
		game.SavePoint_UI = Make("SavePoint_UI", canvas, false);
		game.SavePoint_UI.AddComponent<LifeResumePage>().LevelNumber = Label("SavePointLevel", game.SavePoint_UI);
		game.SharePopup_UI = Make("SharePopup_UI", canvas, false);
		game.RatePopup_UI = Make("RatePopup_UI", canvas, false);
		game.HelpPopup_UI = Make("HelpPopup_UI", canvas, false);
		// Both effects are root objects with no parent and start inactive.
		game.AtBallEffect = new[] { Make("FinishEffect", null, false), Make("CoinEffect", null, false) };
		game.MyCoinsCount = Label("MyCoinsCount", canvas);
		game.GameStart_BGS = Make("GameStart_BGS").AddComponent<AudioSource>();
		game.PlayArea_BGS = Make("PlayArea_BGS").AddComponent<AudioSource>();
		game.LevelCompAnim_BGS = Make("LevelCompAnim_BGS").AddComponent<AudioSource>();
		game.LevelFailAnim_BGS = Make("LevelFailAnim_BGS").AddComponent<AudioSource>();
		game.LevelFail_BGS = Make("LevelFail_BGS").AddComponent<AudioSource>();
		game.LevelComp_BGS = Make("LevelComp_BGS").AddComponent<AudioSource>();
		game.LoadingBG = LoadingPage(canvas, out game.LoadingPageStuff);
		Make("Ufo").AddComponent<UfoController>();
		Make("ButtonClickEvents").AddComponent<ButtonClickEvents>();
		Make("GameConfigs").AddComponent<GameConfigs>();
		// Range(1, 25) yields level numbers 1 to 25, so Levels[0] is Level1.
		game.Levels = Enumerable.Range(1, 25).Select(Level).ToArray();
	}

	static GameObject Level(int number)
	{
		GameObject level = Make("Level" + number);
		Make("Savepoints", level).AddComponent<Savepoints>();
		// PlayerController.OnTriggerEnter switches on these spot tags; SaveBall is the only spot
		// here that is not a trigger.
		Spot("SaveBall", "SaveBall", level, new Vector3(0, 1, 0), false);
		Spot("CamLeft", "CamLeft", level, new Vector3(0, 0, 10), true);
		Spot("CamRight", "CamRight", level, new Vector3(0, 0, 20), true);
		for (int i = 1; i <= 3; i++)
		{
			// For example, i = 1 gives SavePoint1 at z 30 and a coin at (2, 1, 5), and i = 3 gives
			// SavePoint3 at z 50 and a coin at z 15.
			Spot("SavePoint" + i, "SavePoint" + i, level, new Vector3(0, 0, 20 + 10 * i), true);
			// Coins are left Untagged and are recognised by their Coins component instead.
			Spot("Coin" + i, "Untagged", level, new Vector3(2, 1, 5 * i), true).AddComponent<Coins>();
		}
		Spot("Finish", "Finish", level, new Vector3(0, 0, 60), true);
		for (int n = 0; n < Pieces.Length; n++)
			Piece(Pieces[n], level, new Vector3(n % 6 * 8 - 20, 0, n / 6 * 8 + 10));
		// The level is deactivated only after its children exist, so none of its scripts awaken
		// during the load.
		level.SetActive(false);
		return level;
	}

	static void Piece(Type type, GameObject level, Vector3 position)
	{
		// The spot is a trigger when the type has a non-public instance OnTriggerEnter, so
		// Host.Touch sends it trigger messages rather than collision ones.
		GameObject piece = Spot(type.Name, "Untagged", level, position, type.GetMethod("OnTriggerEnter", BindingFlags.Instance | BindingFlags.NonPublic) != null);
		// Naming the material after the type lets the show output tell which piece a renderer
		// belongs to.
		piece.AddComponent<Renderer>().material = new Material(type.Name);
		Component script = piece.AddComponent(type);
		// GetFields() with no flags returns public fields only; fields of any other type keep
		// their defaults.
		foreach (FieldInfo field in type.GetFields())
		{
			string name = type.Name + "." + field.Name;
			if (field.FieldType == typeof(GameObject))
				field.SetValue(script, Part(name, piece));
			else if (field.FieldType == typeof(GameObject[]))
				field.SetValue(script, Enumerable.Range(0, 4).Select(i => Part(name + i, piece)).ToArray());
			else if (field.FieldType == typeof(Transform))
				field.SetValue(script, Spot(name, "Untagged", level, position + new Vector3(0, 5, 5), false).transform);
		}
	}

	static GameObject Part(string name, GameObject piece)
	{
		GameObject part = Make(name, piece);
		part.AddComponent<Rigidbody>();
		part.AddComponent<BoxCollider>();
		return part;
	}

	static GameObject Spot(string name, string tag, GameObject level, Vector3 position, bool trigger)
	{
		GameObject spot = Make(name, level);
		spot.tag = tag;
		spot.transform.localPosition = position;
		spot.AddComponent<BoxCollider>().isTrigger = trigger;
		return spot;
	}

	static GameObject MainCamera()
	{
		// Program's show command looks the camera up by this MainCamera tag.
		GameObject camera = Make("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		return camera;
	}

	static GameObject Ball()
	{
		GameObject ball = Make("Ball");
		ball.AddComponent<Renderer>().material = new Material("Default");
		return ball;
	}

	/// <summary>
	/// Each call builds a new set of five named materials, so the menu and the game hold separate
	/// instances.
	/// </summary>
	static Material[] BallMaterials() => new[] { "Tango", "Magneto", "Velventine", "Galaxia", "Nova" }.Select(n => new Material(n)).ToArray();

	static GameObject Dimmer(GameObject page)
	{
		GameObject dimmer = Make("BlackBg", page);
		// The dimmer starts fully transparent black; AlphaScript.AlphFade tweens this alpha toward
		// its AlphaValue.
		dimmer.AddComponent<Image>().color = new Color(0, 0, 0, 0);
		dimmer.AddComponent<AlphaScript>();
		return dimmer;
	}

	static Image LoadingPage(GameObject canvas, out GameObject[] stuff)
	{
		GameObject page = Make("LoadingPage", canvas, false);
		// The two LoadingItem children get MoveUIBase so MenuManager.LoadLoadingPageTo_Game can
		// slide each one in with CallStart.
		stuff = Row("LoadingItem", page, 2);
		foreach (GameObject item in stuff)
			item.AddComponent<MoveUIBase>();
		ProgressBar bar = Make("ProgressBar", page).AddComponent<ProgressBar>();
		// The bar Image shares the ProgressBar's object and starts empty until an AsyncOperation
		// is assigned.
		bar.Bar = bar.gameObject.AddComponent<Image>();
		bar.Bar.fillAmount = 0;
		Image background = Make("LoadingBG", page).AddComponent<Image>();
		// The background starts disabled inside the inactive page; MenuManager.LoadLevelToGame
		// enables it and activates its parent page.
		background.enabled = false;
		return background;
	}

	static GameObject[] Row(string name, GameObject parent, int count, bool active = true) =>
		Enumerable.Range(0, count).Select(i => Make(name + i, parent, active)).ToArray();

	static Text Label(string name, GameObject parent) => Make(name, parent).AddComponent<Text>();

	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		GameObject g = new GameObject(name);
		// A null parent leaves the object at the root.
		if (parent)
		{
			g.transform.parent = parent.transform;
			// A zero local position places the child at its parent's origin.
			g.transform.localPosition = Vector3.zero;
		}
		g.SetActive(active);
		return g;
	}
}
