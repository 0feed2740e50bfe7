/*
 * Shifts every rock to local x -0.6, then 0.9, with the phases swapping every 2.5 seconds.
 */
using UnityEngine;

public class StepsPianoMove : MonoBehaviour {
	
	public GameObject [] Rocks;
	
	void Start () 
	{
		AfterStat1();
	}
	
	void  AfterStat1()
	{
		float add = 0;
		for ( int i = 0; i < Rocks.Length; i++ )
		{
			// add equals i, so the delay is 2i/5: the first rock starts at once, then the next two
			// at 0.4 and 0.8 s.
			iTween.MoveTo(Rocks[i].gameObject, iTween.Hash("x", -0.6, "time", 2.5f, "delay", (i+add) / 5, "islocal", true, "easetype", iTween.EaseType.easeInSine));
			add++;
		}
			Invoke("AfterStat2",2.5f);
	}
	void  AfterStat2()
	{
		float add = 0;
		for ( int i = 0; i < Rocks.Length; i++ )
		{
			iTween.MoveTo(Rocks[i].gameObject, iTween.Hash("x", 0.9, "time", 2.5f, "delay", (i+add) / 5, "islocal", true, "easetype", iTween.EaseType.easeInSine));
			add++;
		}
			Invoke("AfterStat1",2.5f);
	}
}
