/*
 * Moves every step to local x -0.4, then 0.4, swapping targets every 2.5 seconds.
 */
using UnityEngine;

public class platesmove : MonoBehaviour {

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
			// add equals i, so the delay is 1 + 2i: 1, 3 and 5 s.
			iTween.MoveTo(Steps[i].gameObject, iTween.Hash("x", -0.4, "time", 2.5f, "delay", 1f + (i+add) , "islocal", true, "easetype", iTween.EaseType.easeInSine));
			add++;
		}
			Invoke("AfterStat2",2.5f);
	}
	void  AfterStat2()
	{
		float add = 0;
		for ( int i = 0; i < Steps.Length; i++ )
		{
			iTween.MoveTo(Steps[i].gameObject, iTween.Hash("x", 0.4, "time", 2.5f, "delay", 1f + (i+add) , "islocal", true, "easetype", iTween.EaseType.easeInSine));
			add++;
		}
			Invoke("AfterStat1",2.5f);
	}
}
