/*
 * Swings ThirigeSutthi between y rotations 0 and 540 with 0.5 s tweens. Each phase calls the other
 * after 0.7 s, leaving a 0.2 s pause at each end.
 */
using UnityEngine;

public class HammerRotate : MonoBehaviour {

	public GameObject ThirigeSutthi;
	void Start () 
	{
		AfterStat1();
}
	
	void  AfterStat1()
	{
		iTween.RotateTo(ThirigeSutthi.gameObject, iTween.Hash ("y",  0, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.easeInOutSine));
		Invoke("AfterStat2",0.7f);
	}
	
	void  AfterStat2()
	{
		iTween.RotateTo(ThirigeSutthi.gameObject, iTween.Hash ("y",  540, "time", 0.5f, "delay", 0, "easetype", iTween.EaseType.easeInOutSine));
		Invoke("AfterStat1",0.7f);
	}
}
