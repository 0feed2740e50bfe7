/*
 * Waits four seconds, then swings MySutthi between x rotations 85 and 275 in 0.6 s tweens,
 * switching every 0.7 s.
 */
using UnityEngine;

public class TwoSidesHammerHit : MonoBehaviour {
 public GameObject MySutthi;
	void Start () 
	{
	Invoke("AfterStat1",4f);
}
	
	
	void  AfterStat1()
	{
		iTween.RotateTo(MySutthi.gameObject, iTween.Hash("x", 85, "time", 0.6f, "delay",  0 , "easetype", iTween.EaseType.easeInCirc));
		Invoke("AfterStat2",0.7f);
	}
	
	
	void  AfterStat2()
	{
		iTween.RotateTo(MySutthi.gameObject, iTween.Hash("x", 275, "time", 0.6f, "delay",  0 , "easetype", iTween.EaseType.easeInCirc));
		Invoke("AfterStat1",0.7f);
	}
}
