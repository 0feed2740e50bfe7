/*
 * Handles menu and in-game UI buttons, each forwarding to the MenuManager, GameManager or
 * GameConfigs instances and showing or destroying banner ads. Pausing sets Time.timeScale to 0,
 * while the home, resume and banner-closing paths set it back to 1 where needed.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;

public class ButtonClickEvents : MonoBehaviour
{
    public static ButtonClickEvents Instance;
    void Awake()
    {
        Instance = this;
    }

    public void Btn_Sound()
    {
        // Loads the clip by name from a Resources folder on each press and plays it at the
        // position of the object tagged MainCamera.
        AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
    }

    public void MenuBtn_Sound()
    {
        AudioSource.PlayClipAtPoint(Resources.Load("MENUBUTTON") as AudioClip, GameObject.FindWithTag("MainCamera").transform.position);
    }

    public void PlayBtn_Pressed()
    {
        GameConfigs.mee.DestroyBanner();
        MenuManager.Instance.Menuu_Go();
        MenuManager.Instance.LvlSel_Come();
    }

    public void HomeBtn_Pressed()
    {
        // Restores time first, because pausing sets it to 0.
        Time.timeScale = 1;
        GameConfigs.mee.DestroyBanner();
        GameManager.Instance.CancelResumeForLife_M();
        GameManager.Instance.LoadLoadingPageTo_Menu();
        StaticVariables.Is_LoadedFromGame = true;
        GameManager.Instance.AllMayam();
    }

    public void PauseBtn_Pressed()
    {
        GameManager.Instance.PauseCome();
        // The banner is shown before time stops; ResumeBtn_Pressed undoes both steps.
        GameConfigs.mee.CreateBanner(AdMobAdPlacement.Bottom);
        Time.timeScale = 0;
    }

    public void ResumeBtn_Pressed()
    {
        Time.timeScale = 1;
        GameManager.Instance.PauseGo();
        GameConfigs.mee.DestroyBanner();
    }

    public void ReplayBtn_Pressed()
    {
        GameConfigs.mee.DestroyBanner();
        GameManager.Instance.AllMayam();
        GameManager.Instance.CancelResumeForLife_M();
        // Reloads the game scene directly, without the loading page that the home path uses.
        Application.LoadLevel("TrailGame");
    }

    public void CloseBtnAtSavePoint_Pressed()
    {
        GameManager.Instance.AllMayam();
        // Marks the level failed before the fail screen is shown and the save point panel is
        // closed.
        StaticVariables.Is_LevelFailed = true;
        GameManager.Instance.LevelFail_M();
        GameManager.Instance.SavePoint_UI.SetActive(false);
        GameManager.Instance.CancelResumeForLife_M();
        Debug.Log("SP<><>LevelFail");
    }

    public void NextBtn_Pressed()
    {
        GameConfigs.mee.DestroyBanner();
        print("next pressed");

        // The switch value is fixed at 2, so the rate and share popups are skipped and
        // CloseAtShareRate always runs.
        switch (2)
        {
            case 0:
                GameManager.Instance.ShowRatePopUp();
                break;

            case 1:
                GameManager.Instance.ShowSharePopUp();
                break;

            case 2:
                CloseAtShareRate();
                break;
        }
    }

    public void CloseAtShareRate()
    {
        // Tells the menu to open on the level list once it loads from the game.
        StaticVariables.Is_ShowLevels = true;
        GameManager.Instance.LevelComplete_UI.SetActive(false);
        GameManager.Instance.CloseAllShowRatePopUp();
        GameManager.Instance.LoadLoadingPageTo_Menu();
        StaticVariables.Is_LoadedFromGame = true;
        GameManager.Instance.CancelResumeForLife_M();
    }

    public void LvlsNumberIcon_Pressed()
    {

        MenuManager.Instance.LvlSel_Go();
        // Sets the ball-selection flag before opening ball selection, the same flag CheckBallBuy
        // sets before opening the store.
        MenuManager.Is_BalSelPage = true;
        MenuManager.Instance.BallSelect_Come();

    }

    public void WatchVidGetCoins_Pressed()
    {
        Debug.Log("adding coins in google ad mob handler" + StaticVariables.TotalCoins);

    }

    public void CloseBtnAtUnlockBall_Pressed()
    {
        MenuManager.Instance.UnlockBalls_Go();
    }

    public void UnlockBallBtn_Pressed()
    {
        Debug.Log("balls unlocked");

    }

    public void UnlockLevelsBtn_Pressed()
    {
        Debug.Log("levels unlocked");

    }
}
