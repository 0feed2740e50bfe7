/*
 * Switches the menu's UI pages on and off and starts loading the game scene. Start shows the coin
 * total and, when StaticVariables.Is_ShowLevels is set, clears it and jumps to level selection.
 * LoadLoadingPageTo_Game slides the loading items in and after 0.3 s shows the loading page. When
 * Is_LoadedFromMenu is set, it tweens from 0 to 1 over 0.5 s after a 0.5 s delay.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuManager : MonoBehaviour
{
	public static MenuManager Instance = null;
	public static bool Is_BalSelPage;
	public static bool Is_LevelSelPage;
	public GameObject Menu_UI;
	public GameObject LevelSelection_UI;
	public GameObject BallSelection_UI;
	public GameObject StorePopup_UI;
	public GameObject UnlockBalls_UI;
	public Text CoinsText;
	public Image LoadingBG;
	public GameObject[] LoadingPageStuff;
	private void Awake()
	{
		Instance = this;
	}
	private void Start()
	{
		CoinsText.text = string.Empty + GameManager.COINSSCORE.ToString();
		if (StaticVariables.Is_ShowLevels) {
			StaticVariables.Is_ShowLevels = false;
			Menuu_Go();
			LvlSel_Come();
		}
	}
	public void Menuu_Go()
	{
		Menu_UI.SetActive(false);
	}
	public void LvlSel_Come()
	{
		Is_LevelSelPage = true;
		LevelSelection_UI.SetActive(true);
	}
	public void LvlSel_Go()
	{
		Is_LevelSelPage = false;
		LevelSelection_UI.SetActive(false);
	}
	public void BallSelect_Come()
	{
		BallSelection_UI.SetActive(true);
	}
	public void StorePopUp_Come()
	{
		StorePopup_UI.SetActive(true);
	}
	public void UnlockBalls_Go()
	{
		UnlockBalls_UI.SetActive(false);
	}
	public void LoadLoadingPageTo_Game() {
		for (int i = 0; i < LoadingPageStuff.Length; i++) {
			LoadingPageStuff[i].GetComponent<MoveUIBase>().CallStart();
		}
		Invoke("LoadLevelToGame", 0.3f);
	}
	private void LoadLevelToGame() {
		LoadingBG.enabled = true;
		LoadingBG.transform.parent.gameObject.SetActive(true);
		if (StaticVariables.Is_LoadedFromMenu) {
			iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 1, "time", 0.5f, "easetype", iTween.EaseType.linear, "onupdate", "FillAmountValueToGame", "delay", 0.5f));
		}
	}
	private void FillAmountValueToGame(float currentVal) {
		// Only the final tween value starts the load, which hands the AsyncOperation to the
		// ProgressBar instance so it can show progress.
		if (currentVal >= 1.0f) {
			ProgressBar.Instance.AsyncOperationObj = SceneManager.LoadSceneAsync(StaticVariables.LoadScene);
			Debug.Log("loadScene: " + StaticVariables.LoadScene);
		}
	}
}
