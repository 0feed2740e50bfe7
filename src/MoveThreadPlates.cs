/*
 * Sends every rock to local x -62, then -70, in a wave, switching target every 2.5 seconds.
 */
using UnityEngine;

public class MoveThreadPlates : MonoBehaviour {
	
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
			// add equals i on each pass, so the delay is (2i+2)/5: 0.4, 0.8 and 1.2 s for the
			// first three rocks.
			iTween.MoveTo(Rocks[i].gameObject, iTween.Hash("x", -62, "time", 2.5f, "delay", (i+2f+add) / 5, "islocal", true, "easetype", iTween.EaseType.easeInSine));
			add++;
		}
			Invoke("AfterStat2",2.5f);
	}
	void  AfterStat2()
	{
		float add = 0;
		for ( int i = 0; i < Rocks.Length; i++ )
		{
			iTween.MoveTo(Rocks[i].gameObject, iTween.Hash("x", -70, "time", 2.5f, "delay", (i+2f+add) / 5, "islocal", true, "easetype", iTween.EaseType.easeInSine));
			add++;
		}
			Invoke("AfterStat1",2.5f);
	}
}
