/*
 * Moves three steps along local x every three seconds. Steps[0] and Steps[2] swap between 0 and
 * -60, while Steps[1] is sent to -35 in both phases. Needs at least three entries.
 */
using UnityEngine;

public class LiftToFroLvl2 : MonoBehaviour {

	public GameObject [] Steps;

	void Start () 
	{
		AfterStat1();
	}
	
	void  AfterStat1()
	{
		// Delays of 0.2, 0.5 and 0.3 s with 2 s tweens mean the last step stops at 2.5 s, before
		// the 3 s switch.
		iTween.MoveTo(Steps[0], iTween.Hash("x", 0f, "time", 2f, "delay", 0.2, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Steps[1], iTween.Hash("x", -35f, "time", 2f, "delay", 0.5, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Steps[2], iTween.Hash("x", -60f, "time", 2f, "delay", 0.3, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
		Invoke("AfterStat2",3f);
		
		
		
	}
	void  AfterStat2()
	{
		iTween.MoveTo(Steps[0], iTween.Hash("x", -60f, "time", 2f, "delay", 0.2, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Steps[1], iTween.Hash("x", -35f, "time", 2f, "delay", 0.5, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
		iTween.MoveTo(Steps[2], iTween.Hash("x", 0f, "time", 2f, "delay", 0.3, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
		Invoke("AfterStat1",3f);
	}
}
