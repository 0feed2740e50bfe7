/*
 * Fills in and animates the level-complete panel whenever it becomes active while the
 * level-complete flag is set. It writes the level number, score, level coins and saved coin total
 * into text fields. It then scales the panel and titles in, slides the buttons from offsets and
 * fades in a dimmer. An ad follows half a second later, and the stars drop in one after another.
 * Awake stores the component in the static Instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelCompletePage : MonoBehaviour
{
	public static LevelCompletePage Instance;
    public Text TotalScore_V;
    public Text Coins_Level;
    public Text TotalCoins;
    public GameObject BlackBg;
	public GameObject[] Btns;
	public GameObject[] Panel_Tit;
    public GameObject[] Score_value;
    public GameObject[] Stars;
    public Text LevelNumber;

	void Awake()
	{
		// Awake runs before OnEnable, so the dimmer is off before the page first shows it. Instance
		// stays null until the page has first been active.
		Instance = this;
        BlackBg.SetActive(false);
     }
    void DisplayAd()
    {
        GameConfigs.mee.ShowAd();
    }
	void OnEnable()
    {
        // If the page is enabled without the flag set, its texts and animations stay as they were.
        if (!StaticVariables.Is_LevelComplete)
        {
            return;
        }
        
        LevelNumber.text = "Level " + GameManager.PresentLevel;

        TotalScore_V.text = string.Empty + GameManager.TOTALSCORE.ToString();
        
        Coins_Level.text = string.Empty + (GameManager.LEVELCOINS);

        Debug.Log("Score::" + GameManager.TOTALSCORE + "|Coins::" + GameManager.COINSSCORE);

        Debug.Log("before tot::" + PlayerPrefs.GetInt(StaticVariables.TotalCoins));

        // GetInt gives 0 when the coin total has never been saved.
        TotalCoins.text = string.Empty + PlayerPrefs.GetInt(StaticVariables.TotalCoins);

        Debug.Log("after tot::" + PlayerPrefs.GetInt(StaticVariables.TotalCoins));

        LvlComp_Come();

    }

    public void LvlComp_Come()
    {
        Debug.Log("level completed....");
        iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1, "y", 1, "time", .25f, "delay", 0, "easetype", iTween.EaseType.linear));
        // Panel_Tit must have at least four entries and Btns at least five, or the indexing
        // throws.
        iTween.ScaleTo(Panel_Tit[0].gameObject, iTween.Hash("x", 1, "y", 1, "time", .75f, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(Panel_Tit[1].gameObject, iTween.Hash("x", 1, "y", 1, "time", .75f, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(Panel_Tit[2].gameObject, iTween.Hash("x", 1, "y", 1, "time", .75f, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
        iTween.ScaleTo(Panel_Tit[3].gameObject, iTween.Hash("x", 1, "y", 1, "time", .75f, "delay", 0, "easetype", iTween.EaseType.easeOutElastic));
        Debug.Log("scaleed LC");
        // MoveFrom starts each button at the given local y and animates it back to its place in
        // the layout.
        iTween.MoveFrom(Btns[0].gameObject, iTween.Hash("y", 190, "time", 0.5, "islocal", true, "delay", .05, "easetype", iTween.EaseType.easeInOutElastic));
        iTween.MoveFrom(Btns[1].gameObject, iTween.Hash("y", 75, "time", 0.5, "islocal", true, "delay", .05, "easetype", iTween.EaseType.easeInOutElastic));
        iTween.MoveFrom(Btns[2].gameObject, iTween.Hash("y", -36, "time", 0.5, "islocal", true, "delay", .05, "easetype", iTween.EaseType.easeInOutElastic));
        iTween.MoveFrom(Btns[3].gameObject, iTween.Hash("y", -210, "time", 0.5, "islocal", true, "delay", .05, "easetype", iTween.EaseType.easeInOutElastic));
        iTween.MoveFrom(Btns[4].gameObject, iTween.Hash("y", -210, "time", 0.5, "islocal", true, "delay", .05, "easetype", iTween.EaseType.easeInOutElastic));
        BlackBg.gameObject.SetActive(true);
        BlackBg.GetComponent<AlphaScript>().AlphaValue = 0.8f;
        BlackBg.GetComponent<AlphaScript>().IsNeedImageFalse = false;
        BlackBg.GetComponent<AlphaScript>().AlphFade();
        // The ad is delayed by Invoke, so it shows half a second into the entry animations rather
        // than before them.
        Invoke("DisplayAd", 0.5f);
        ShowStars();
    }
    void ShowStars()
    {
        // Every star is turned on regardless of score, but only the first three get the drop-in
        // animation below.
        for (int i = 0; i < Stars.Length; i++)
        {
            Stars[i].SetActive(true);
        }

        // Each star starts at ten times its size and shrinks in over 0.75 seconds, starting at 2,
        // 2.2 and 2.4 seconds, so they land in turn.
        iTween.ScaleFrom(Stars[0].gameObject, iTween.Hash("x", 10f, "y", 10f, "time", 0.75, "islocal", true, "delay", 2f, "easetype", iTween.EaseType.easeInExpo));
        iTween.ScaleFrom(Stars[1].gameObject, iTween.Hash("x", 10f, "y", 10f, "time", 0.75, "islocal", true, "delay", 2.2f, "easetype", iTween.EaseType.easeInExpo));
        iTween.ScaleFrom(Stars[2].gameObject, iTween.Hash("x", 10f, "y", 10f, "time", 0.75, "islocal", true, "delay", 2.4f, "easetype", iTween.EaseType.easeInExpo));
    }
}
