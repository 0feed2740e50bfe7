/*
 * Pulses the first gift box's local z scale between 0.3 and 0 forever. Each phase schedules the
 * other two seconds later, so a full cycle takes four seconds.
 */
using UnityEngine;

public class BoxesScaleAi : MonoBehaviour {

	public GameObject [] GiftBoxes;
	void Start () 
	{
		AfterStat1();
}


	void  AfterStat1()
	{
		// Starts after 0.5 s and ends at 1.25 s, so the box holds at 0.3 until the next phase.
		iTween.ScaleTo(GiftBoxes[0].gameObject, iTween.Hash ("z",  0.3f, "time", 0.75f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.easeInCirc));
		Invoke("AfterStat2",2f);
	}
	
	void  AfterStat2()
	{
		iTween.ScaleTo(GiftBoxes[0].gameObject, iTween.Hash ("z",  0f, "time", 0.75f, "delay",0f, "islocal", true, "easetype", iTween.EaseType.easeInCirc));
		Invoke("AfterStat1",2f);
	}
}
