/*
 * Rocks Steps[0] between local x angles 80 and 100, chaining the phases through iTween completion
 * callbacks instead of timers.
 */
using UnityEngine;

public class SeaSawLvl3 : MonoBehaviour {

	public GameObject [] Steps;

	void Start () 
	{
		AfterStat1();
	}
	
	void  AfterStat1()
	{
		// oncompletetarget routes the callback to this object, since iTween otherwise messages the
		// tweened object.
		iTween.RotateTo(Steps[0], iTween.Hash("x", 80f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.easeInSine,
			"oncomplete","AfterStat2",
			"oncompletetarget",gameObject
			));
		
	}
	void  AfterStat2()
	{
		iTween.RotateTo(Steps[0], iTween.Hash("x", 100f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.easeInSine,
			"oncomplete","AfterStat1",
			"oncompletetarget",gameObject
			));
	}
}
