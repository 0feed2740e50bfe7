/*
 * Moves two steps every 2.5 s: Steps[0] along local x between 7.7 and -2.6, and Steps[1] along
 * local z between -29 and -14. Needs at least two entries.
 */
using UnityEngine;

public class SinglePlateToFroLvl2 : MonoBehaviour {

	public GameObject [] Steps;

	void Start () 
	{
		AfterStat1();
	}
	
	void  AfterStat1()
	{
		  iTween.MoveTo(Steps[0], iTween.Hash("x", 7.7f, "time", 2.5f, "delay", 0, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
		  iTween.MoveTo(Steps[1], iTween.Hash("z", -29f, "time", 2.5f, "delay", 0, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
			Invoke("AfterStat2",2.5f);
		
		
		
	}
	
	void  AfterStat2()
	{
		  // Uses the same timing as AfterStat1, so each stroke ends as the next begins.
		  iTween.MoveTo(Steps[0], iTween.Hash("x", -2.6f, "time", 2.5f, "delay", 0, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
		  iTween.MoveTo(Steps[1], iTween.Hash("z", -14f, "time", 2.5f, "delay", 0, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
			Invoke("AfterStat1",2.5f);
	}
}
