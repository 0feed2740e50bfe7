/*
 * Runs one gameplay scene. Awake resets the time scale and the result flags, spawns a copy of the
 * level prefab matching StaticVariables.my_levelSelected and applies the chosen ball material.
 * Start hides the overlay panels, fades in the background music and positions the camera. Fail,
 * complete and save-point handling read flags in StaticVariables and Savepoints, so those flags
 * must be set before LevelFail_M, LevelComplete_M or ResumeForLife_M is called. Delayed steps go
 * through Invoke by method name string, so renaming ActiveBall, LF_Sounds, LC_Sounds, Show_Help or
 * LoadLevelToMenu stops them from running.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
	/// <summary>
	/// Assigned in Awake, so it refers to the most recently woken GameManager.
	/// </summary>
	public static GameManager Instance = null;
	/// <summary>
	/// Level number n maps to Levels[n - 1]; these entries are templates that get deactivated, and
	/// only a copy of the chosen one is played.
	/// </summary>
	public GameObject[] Levels;
	public GameObject my_playerBall;
	public Material[] mat_Ball;
	public GameObject LevelFail_UI;
	public GameObject LevelComplete_UI;
	public GameObject Pause_UI;
	public GameObject Controls_UI;
	public GameObject SavePoint_UI;
	public GameObject SharePopup_UI;
	public GameObject RatePopup_UI;
	public GameObject HelpPopup_UI;
	/// <summary>
	/// These scores are static, so they keep their values across scene loads within one run;
	/// PlayerPrefs holds the saved copies.
	/// </summary>
	public static int TOTALSCORE;		
	public static int LEVELSCORE;		
	public static int COINSSCORE;		
	public static int LEVELCOINS;		
	/// <summary>
	/// Replaced by a tag search once the level copy exists; ContinueBtnAtSavePoint_Pressed puts the
	/// tags back on these objects.
	/// </summary>
	public GameObject[] CameraLeftTriggers; 
	public GameObject[] CameraRightTriggers; 
	public Image LoadingBG; 
	public GameObject[] LoadingPageStuff; 
	public GameObject[] AtBallEffect; 
	public Text MyCoinsCount; 
	/// <summary>
	/// Copied from StaticVariables.my_levelSelected in SetDefault, which Start calls before it
	/// checks for levels 1 and 9.
	/// </summary>
	public static int PresentLevel; 
	public AudioSource GameStart_BGS;
	public AudioSource PlayArea_BGS;
	public AudioSource LevelCompAnim_BGS;
	public AudioSource LevelFailAnim_BGS;
	public AudioSource LevelFail_BGS;
	public AudioSource LevelComp_BGS;
	public Camera Cam;
	private GameObject NewLevel; 
	private void Awake()
	{
		// Time.timeScale is global and survives scene loads, so a scene left while the help popup
		// had time frozen would otherwise start frozen.
		Time.timeScale = 1.0f; 
		Instance = this;
		Selected_LevelsEnable(); 
		Selected_Balls_Enable(); 
		StaticVariables.Is_LevelComplete = false; 
		StaticVariables.Is_LevelFailed = false; 
		StaticVariables.Is_GameStart = true; 
	}
	private void Start()
	{
		// Shows the static coin total as it stands when the scene starts.
		MyCoinsCount.text = string.Empty + COINSSCORE.ToString(); 
		// After 0.5 s the ball springs to a uniform scale of 0.7 over 0.5 s.
		iTween.ScaleTo(my_playerBall.gameObject, iTween.Hash("x", 0.7f, "y", 0.7f, "z", 0.7f, "time", 0.5f, "delay", 0.5f,
		"easetype", iTween.EaseType.spring));
		SetDefault(); 
		StaticVariables.Is_GameStart = true; 
		Debug.Log("GameStart::" + StaticVariables.Is_GameStart); 
		For_Sounds(); 
		CameraForSavePointsOrigin(); 
		if (PresentLevel == 1) {
			// Invoke counts scaled time; timeScale is 1 here, so the help popup appears after two
			// real seconds and then freezes time itself.
			Invoke("Show_Help", 2f); 
		}
		if (PresentLevel == 9) { 
			// Switching the camera off and on fires its OnDisable and OnEnable handlers again.
			Cam.gameObject.SetActive(false);   
			Cam.gameObject.SetActive(true);  
		}
	}
	/// <summary>
	/// Pauses by setting timeScale to 0; nothing resumes play until Hide_Help sets it back to 1.
	/// </summary>
	public void Show_Help() { 
		HelpPopup_UI.SetActive(true);   
		Time.timeScale = 0.0f; 
	}
	public void Hide_Help() { 
		Time.timeScale = 1.0f; 
		HelpPopup_UI.SetActive(false); 
	}
	/// <summary>
	/// Fades the play-area music to 0.75 after 1 s and the start music to 0.75 after 2 s, each over
	/// 2 s, and stops all four result sounds so none carries over.
	/// </summary>
	private void For_Sounds()
	{
		 iTween.AudioTo(PlayArea_BGS.gameObject, iTween.Hash("audiosource", PlayArea_BGS, "volume", 0.75f, "time", 2.0f, "delay", 1f)); 
		 iTween.AudioTo(GameStart_BGS.gameObject, iTween.Hash("audiosource", GameStart_BGS, "volume", 0.75f, "time", 2.0f, "delay", 2f)); 
		LevelFail_BGS.Stop();
		LevelFailAnim_BGS.Stop();
		LevelComp_BGS.Stop();
		LevelCompAnim_BGS.Stop();
	}
	/// <summary>
	/// Hides every overlay except the controls, then removes the loading screen left over from
	/// entering the scene.
	/// </summary>
	private void SetDefault() 
	{
		SavePoint_UI.SetActive(false);
		LevelFail_UI.SetActive(false);
		LevelComplete_UI.SetActive(false);
		Pause_UI.SetActive(false);
		SharePopup_UI.SetActive(false);
		RatePopup_UI.SetActive(false);
		Controls_UI.SetActive(true);
		HelpPopup_UI.SetActive(false);
		PresentLevel = StaticVariables.my_levelSelected; 
		Debug.Log("curnt lvl=" + PresentLevel); 
		LoadingBG.enabled = false; 
		LoadingBG.transform.parent.gameObject.SetActive(false); 
	}
	/// <summary>
	/// Hides every panel including the controls, but leaves the help popup as it is.
	/// </summary>
	public void AllMayam()
	{
		SavePoint_UI.SetActive(false);
		LevelFail_UI.SetActive(false);
		LevelComplete_UI.SetActive(false);
		Pause_UI.SetActive(false);
		SharePopup_UI.SetActive(false);
		RatePopup_UI.SetActive(false);
		Controls_UI.SetActive(false);
	}
	/// <summary>
	/// Activates the template and then spawns an unparented copy at the ball's current position, so
	/// the effect stays where it appeared.
	/// </summary>
	public void ShowEffectTwo() { 
		AtBallEffect[0].SetActive(true);
		GameObject FinishEffect = Instantiate(AtBallEffect[0]) as GameObject;
		FinishEffect.transform.position = my_playerBall.transform.position;
	}
	public void CoinEffect() { 
		AtBallEffect[1].SetActive(true);
		GameObject coinEffect = Instantiate(AtBallEffect[1]) as GameObject;
		coinEffect.transform.position =new Vector3(my_playerBall.transform.position.x , my_playerBall.transform.position.y, my_playerBall.transform.position.z);
	}
	/// <summary>
	/// Deactivates every template and instantiates only the one whose 1-based number matches the
	/// selection; for example, a selection of 3 spawns Levels[2]. An out-of-range selection spawns
	/// nothing and leaves the trigger arrays unchanged.
	/// </summary>
	private void Selected_LevelsEnable()
	{
		for (int i = 0; i < Levels.Length; i++)
		{
			Levels[i].SetActive(false);
			if (StaticVariables.my_levelSelected == i + 1) 
			{
				NewLevel = Instantiate(Levels[i]) as GameObject;
				NewLevel.SetActive(true);
				Debug.Log("MyLevel:: " + i);
				// FindGameObjectsWithTag returns only active objects, so the copy must be
				// activated first for its camera triggers to be found.
				CameraLeftTriggers = GameObject.FindGameObjectsWithTag("CamLeft"); 
				CameraRightTriggers = GameObject.FindGameObjectsWithTag("CamRight");
			}
		}
	}
	/// <summary>
	/// A selection of 1 applies mat_Ball[0]; a value with no matching material leaves the ball's
	/// material unchanged.
	/// </summary>
	private void Selected_Balls_Enable()
	{
		for (int i = 0; i < mat_Ball.Length; i++) 
		{
			if (StaticVariables.my_ballSelected == i + 1) 
			{
				my_playerBall.GetComponent<Renderer>().material = mat_Ball[i];
			}
		}
	}
	/// <summary>
	/// Always clears Is_GameStart, but opens the save-point panel and stops the ball only while a
	/// resume is pending and no fail or complete result is set.
	/// </summary>
	public void ResumeForLife_M() 
	{
		StaticVariables.Is_GameStart = false; 
		if (StaticVariables.Is_ResumedAtSavePoint && !StaticVariables.Is_LevelFailed && !StaticVariables.Is_LevelComplete)
		{
			Controls_UI.SetActive(false); 
			SavePoint_UI.SetActive(true); 
			my_playerBall.GetComponent<PlayerController>().speed = 0; 
		}
	}
	/// <summary>
	/// Clears every save point so that ContinueBtnAtSavePoint_Pressed falls through to the
	/// noSavePoints start position.
	/// </summary>
	public void CancelResumeForLife_M() 
	{
		Savepoints.savepoint1 = false;
		Savepoints.savepoint2 = false;
		Savepoints.savepoint3 = false;
		Savepoints.noSavePoints = true;
	}
	public void ContinueBtnAtSavePoint_Pressed()
	{
		CameraForSavePointsOrigin(); 
		Instance.SavePoint_UI.SetActive(false);
		// The Unity bool check on each trigger skips triggers that have been destroyed, and every
		// survivor gets its original tag back.
		foreach (GameObject trigger in CameraLeftTriggers)
		{
			if (trigger)
			{
				trigger.tag = ("CamLeft");
			}
		}
		foreach (GameObject trigger in CameraRightTriggers)
		{
			if (trigger)
			{
				trigger.tag = ("CamRight");
			}
		}
		// The first set flag wins, in the order 1, 2, 3, then none, and the ball lands 0.5 units
		// above that point. If no flag is set, the ball stays where it is.
		if (Savepoints.savepoint1) 
		{
			my_playerBall.transform.position = new Vector3(Savepoints.savePointObj1.transform.position.x, Savepoints.savePointObj1.transform.position.y + 0.5f, Savepoints.savePointObj1.transform.position.z); 
		} else if (Savepoints.savepoint2) { 
			my_playerBall.transform.position = new Vector3(Savepoints.savePointObj2.transform.position.x, Savepoints.savePointObj2.transform.position.y + 0.5f, Savepoints.savePointObj2.transform.position.z); 
		} else if (Savepoints.savepoint3) { 
			my_playerBall.transform.position = new Vector3(Savepoints.savePointObj3.transform.position.x, Savepoints.savePointObj3.transform.position.y + 0.5f, Savepoints.savePointObj3.transform.position.z); 
		} else if (Savepoints.noSavePoints) { 
			my_playerBall.transform.position = new Vector3(Savepoints.savePointObj.transform.position.x, Savepoints.savePointObj.transform.position.y + 0.5f, Savepoints.savePointObj.transform.position.z); 
		}
		my_playerBall.GetComponent<PlayerController>().speed = 50; 
		iTween.ScaleTo(my_playerBall.gameObject, iTween.Hash("x", 0.7f, "y", 0.7f, "z", 0.7f, "time", 0.5f, "delay", 0.5f,"easetype", iTween.EaseType.spring)); 
		// Kinematic for one second, so the ball ignores forces while it scales back up; ActiveBall
		// then hands control back to physics.
		my_playerBall.GetComponent<Rigidbody>().isKinematic = true; 
		Savepoints.noSavePoints = false; 
		StaticVariables.Is_GameStart = true; 
		Controls_UI.SetActive(true); 
		Debug.Log("GotoSavePoint"); 
		Invoke("ActiveBall",1.0f); 
	}
	private void ActiveBall(){
		my_playerBall.GetComponent<Rigidbody>().isKinematic = false; 
	}
	/// <summary>
	/// Shows the banner and plays the fail sounds on every call, but shows the panel only once.
	/// Is_LevelFailed is cleared and the activeInHierarchy check blocks repeat calls from showing
	/// it again.
	/// </summary>
	public void LevelFail_M()
	{
		Debug.Log("fail called"); 
		GameConfigs.mee.CreateBanner(AdMobAdPlacement.GAMEOVER);
		StaticVariables.Is_GameStart = false; 
		if (StaticVariables.Is_LevelFailed && !StaticVariables.Is_LevelComplete && !LevelFail_UI.activeInHierarchy)
		{
			Controls_UI.SetActive(false); 
			LevelFail_UI.SetActive(true); 
			StaticVariables.Is_LevelFailed = false; 
		}
		iTween.AudioTo(PlayArea_BGS.gameObject, iTween.Hash("audiosource", PlayArea_BGS, "volume", 0f, "time", 0.75f)); 
		LevelFailAnim_BGS.Play(); 
		iTween.AudioTo(LevelFailAnim_BGS.gameObject, iTween.Hash("audiosource", LevelFailAnim_BGS, "volume", 0.75f, "time", 0.75f)); 
		// The main fail music starts 2 s later, and LF_Sounds delays its volume tween by another 5
		// s.
		Invoke("LF_Sounds", 2.0f); 
	}
	public void LF_Sounds() {
		LevelFail_BGS.Play(); 
		iTween.AudioTo(LevelFail_BGS.gameObject, iTween.Hash("audiosource", LevelFail_BGS, "volume", 0.75f, "time", 0.75f, "delay", 5f)); 
	}
	public void LevelComplete_M()
	{
		GameConfigs.mee.CreateBanner(AdMobAdPlacement.GAMEPAUSE);
		StaticVariables.Is_GameStart = false; 
		if (StaticVariables.Is_LevelComplete && !StaticVariables.Is_LevelFailed && !LevelComplete_UI.activeInHierarchy)
		{
			Controls_UI.SetActive(false); 
			// Each completion is worth a flat 1000 points; for example, a TOTALSCORE of 2000
			// becomes 3000 before it is saved.
			LEVELSCORE = 1000; 
			TOTALSCORE = LEVELSCORE + TOTALSCORE; 
			SaveScore(); 
			// Unlocks the next level only when the highest unlocked level is the one being played,
			// capped at 25. With 4 unlocked, finishing level 4 stores 5, while replaying level 2
			// stores nothing.
			if (PresentLevel >= PlayerPrefs.GetInt(StaticVariables.prefs_Lvls) && PlayerPrefs.GetInt(StaticVariables.prefs_Lvls) < 25) {
				int preLvlUnlocked = PlayerPrefs.GetInt(StaticVariables.prefs_Lvls) + 1; 
				PlayerPrefs.SetInt(StaticVariables.prefs_Lvls, preLvlUnlocked); 
			}
			LevelComplete_UI.SetActive(true); 
		}
		iTween.AudioTo(PlayArea_BGS.gameObject, iTween.Hash("audiosource", PlayArea_BGS, "volume", 0f, "time", 0.75f)); 
		LevelCompAnim_BGS.Play(); 
		iTween.AudioTo(LevelCompAnim_BGS.gameObject, iTween.Hash("audiosource", LevelCompAnim_BGS, "volume", 0.75f, "time", 0.75f)); 
		Invoke("LC_Sounds", 2.0f); 
	}
	public void LC_Sounds() {
		LevelComp_BGS.Play();
		iTween.AudioTo(LevelComp_BGS.gameObject, iTween.Hash("audiosource", LevelComp_BGS, "volume", 0.75f, "time", 0.75f)); 
	}
	/// <summary>
	/// Writes the total score, adds this level's coins to the stored coin total, then reloads
	/// TOTALSCORE from the value just saved.
	/// </summary>
	public static void SaveScore()
	{
		PlayerPrefs.SetInt("3DBALLTRAILS", TOTALSCORE);
		PlayerPrefs.SetInt(StaticVariables.TotalCoins, PlayerPrefs.GetInt(StaticVariables.TotalCoins) + LEVELCOINS); 
		TOTALSCORE = PlayerPrefs.GetInt("3DBALLTRAILS", TOTALSCORE);
	}
	/// <summary>
	/// Toggles only panels and Is_GameStart; Time.timeScale is left as it is.
	/// </summary>
	public void PauseCome()
	{
		StaticVariables.Is_GameStart = false; 
		Controls_UI.SetActive(false); 
		Pause_UI.SetActive(true); 
	}
	public void PauseGo() 
	{
		StaticVariables.Is_GameStart = true; 
		Controls_UI.SetActive(true); 
		Pause_UI.SetActive(false); 
	}
	/// <summary>
	/// Starts the slide animation on each loading-page element, then shows the loading screen 0.3 s
	/// later.
	/// </summary>
	public void LoadLoadingPageTo_Menu() { 
		for (int i = 0; i < LoadingPageStuff.Length; i++) {
			LoadingPageStuff[i].GetComponent<MoveUIBase>().CallStart(); 
		}
		Invoke("LoadLevelToMenu",0.3f); 
	}
	private void LoadLevelToMenu() {
		LoadingBG.enabled = true; 
		LoadingBG.transform.parent.gameObject.SetActive(true); 
		// The Menu load is started only from inside this tween, so when Is_LoadedFromGame is false
		// the loading screen appears but no scene loads.
		if (StaticVariables.Is_LoadedFromGame) {
			iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 1, "time", 0.5f, "easetype", iTween.EaseType.linear, "onupdate", "FillAmountValueToMenu", "delay",0.5f)); 
		}
	}
	/// <summary>
	/// iTween calls this on each update of the 0-to-1 tween; the Menu load begins once the value
	/// reaches 1.
	/// </summary>
	private void FillAmountValueToMenu(float currentVal) { 
		if (currentVal >= 1.0f) {
            ProgressBar.Instance.AsyncOperationObj =  SceneManager.LoadSceneAsync("Menu");
            Debug.Log("loadScene: Menu");
        } 
	}
	public void CameraForSavePointsOrigin() {
		CameraController.Instance.SlideViewSaved(); 
	}
	/// <summary>
	/// Share and rate popups replace the completion panel and are mutually exclusive.
	/// </summary>
	public void ShowSharePopUp() 
	{
		LevelComplete_UI.SetActive(false); 
		SharePopup_UI.SetActive(true);
		RatePopup_UI.SetActive(false);
	}
	public void ShowRatePopUp()
	{
		LevelComplete_UI.SetActive(false);
		RatePopup_UI.SetActive(true);
		SharePopup_UI.SetActive(false);
	}
	public void CloseAllShowRatePopUp() {
		RatePopup_UI.SetActive(false);
		SharePopup_UI.SetActive(false);
	}

	/// <summary>
	/// Sets the selection statics; they take effect only when a GameManager's Awake next reads
	/// them.
	/// </summary>
	public void TestLevelFunction ()
	{
		StaticVariables.my_levelSelected = 11;
		StaticVariables.my_ballSelected = 1;
	}
}
