/*
 * Animates the level-failed panel each time it becomes active while the level-failed flag is set.
 * It shows the level number, spins and scales the panel in, pops the two titles and slides three
 * buttons into place. It then fades in a dimmer to 0.8 alpha and shows an ad 0.6 seconds later.
 */
using UnityEngine;

public class LevelFailPage : MonoBehaviour
{
    public GameObject BlackBg;
    public GameObject[] Btns;
    public GameObject[] Panel_Tit;
    public UnityEngine.UI.Text LevelNumber;
    void OnEnable()
    {
        // If the panel is enabled without the flag set, nothing is updated or animated.
        if (!StaticVariables.Is_LevelFailed)
        {
            return;
        }
        LevelNumber.text = "Level " + GameManager.PresentLevel;

        // RotateFrom starts the panel 1000 degrees round on z and spins it back to its set
        // rotation over 0.25 seconds, while ScaleTo grows it to full size.
        iTween.RotateFrom(this.gameObject, iTween.Hash("z", 1000, "time", .25f, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1, "y", 1, "time", .25f, "delay", 0, "easetype", iTween.EaseType.linear));
        iTween.ScaleFrom(Panel_Tit[0].gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.75f, "delay", .1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.ScaleFrom(Panel_Tit[1].gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.75f, "delay", .1, "easetype", iTween.EaseType.easeOutElastic));
        iTween.MoveFrom(Btns[0].gameObject, iTween.Hash("y", -50, "time", 0.5, "islocal", true, "delay", .05, "easetype", iTween.EaseType.easeInOutElastic));
        iTween.MoveFrom(Btns[1].gameObject, iTween.Hash("y", 0, "time", 0.5, "islocal", true, "delay", .05, "easetype", iTween.EaseType.easeInOutElastic));
        iTween.MoveFrom(Btns[2].gameObject, iTween.Hash("y", 0, "time", 0.5, "islocal", true, "delay", .05, "easetype", iTween.EaseType.easeInOutElastic));


        BlackBg.gameObject.SetActive(true);
        BlackBg.GetComponent<AlphaScript>().AlphaValue = 0.8f;
        BlackBg.GetComponent<AlphaScript>().IsNeedImageFalse = false;
        BlackBg.GetComponent<AlphaScript>().AlphFade();
        Invoke("DisplayAd", 0.6f);
    }
    void DisplayAd()
    {
        GameConfigs.mee.ShowAd();
    }
}
