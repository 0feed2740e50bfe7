/*
 * Moves every step to local x -2.3 and then 2.3, with each phase queuing the other after three
 * seconds.
 */
using UnityEngine;

public class Platesmovewithboxe : MonoBehaviour {

	public GameObject [] Steps;
	void Start () 
	{
		AfterStat1();
}
	
	void  AfterStat1()
	{
		float add = 0;
		for ( int i = 0; i < Steps.Length; i++ )
		{
			// add tracks i, so the delay is 6 + 2i: 6, 8 and 10 s, all longer than the
			// three-second phase switch.
			iTween.MoveTo(Steps[i].gameObject, iTween.Hash("x", -2.3, "time", 3f, "delay", 1f + (i+5f+add) , "islocal", true, "easetype", iTween.EaseType.easeInSine));
			add++;
		}
			Invoke("AfterStat2",3f);
	}
	void  AfterStat2()
	{
		float add = 0;
		for ( int i = 0; i < Steps.Length; i++ )
		{
			iTween.MoveTo(Steps[i].gameObject, iTween.Hash("x", 2.3, "time", 3f, "delay", 1f + (i+5f+add) , "islocal", true, "easetype", iTween.EaseType.easeInSine));
			add++;
		}
			Invoke("AfterStat1",3f);
	}
}
