/*
 * Moves only Steps[0] between local x 6 and -6 in 2.5 s eased tweens. Each phase invokes the other
 * as its tween finishes, giving a five-second cycle.
 */
using UnityEngine;

public class MoveSinglePlate : MonoBehaviour {

	public GameObject [] Steps;
	void Start () 
	{
		AfterStat1();
}
	
	void  AfterStat1()
	{
		  iTween.MoveTo(Steps[0], iTween.Hash("x", 6f, "time", 2.5f, "delay", 0, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
			Invoke("AfterStat2",2.5f);
	}
	
	void  AfterStat2()
	{
		  iTween.MoveTo(Steps[0], iTween.Hash("x", -6f, "time", 2.5f, "delay", 0, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
			Invoke("AfterStat1",2.5f);
	}
}
