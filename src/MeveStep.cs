/*
 * Slides Step between local x 7 and -7 with two-second eased tweens. Each phase schedules the
 * other just as its tween ends, so the motion never pauses.
 */
using UnityEngine;

public class MeveStep : MonoBehaviour {

	public GameObject Step;
	void Start () 
	{
		AfterStat1();
}
	
	void  AfterStat1()
	{
		  iTween.MoveTo(Step, iTween.Hash("x", 7f, "time", 2f, "delay", 0, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
			Invoke("AfterStat2",2f);
		
		
		
	}
	
	void  AfterStat2()
	{
		  iTween.MoveTo(Step, iTween.Hash("x", -7f, "time", 2f, "delay", 0, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
			Invoke("AfterStat1",2f);
	}
}
