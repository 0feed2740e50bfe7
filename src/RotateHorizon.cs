/*
 * Tilts Steps[0] between local x angles 80 and 100 in two-second tweens, with each phase
 * scheduling the other as its tween ends.
 */
using UnityEngine;

public class RotateHorizon : MonoBehaviour {

	public GameObject [] Steps;

	void Start () 
	{
		AfterStat1();
	}
	
	void  AfterStat1()
	{
		iTween.RotateTo(Steps[0], iTween.Hash("x", 80f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.easeInSine));
			Invoke("AfterStat2",2f);
	}
	void  AfterStat2()
	{
		iTween.RotateTo(Steps[0], iTween.Hash("x", 100f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.easeInSine));
			Invoke("AfterStat1",2f);
	}
}
