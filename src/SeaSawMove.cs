/*
 * Tilts every plate between local x angles 80 and 100, with each phase invoking the other after
 * two seconds.
 */
using UnityEngine;

public class SeaSawMove : MonoBehaviour {
	public GameObject [] Plates;
	void Start () 
	{
		AfterStat1();
}
	
	void  AfterStat1()
	{
		float add = 0;
		for ( int i = 0; i < Plates.Length; i++ )
		{
			// add equals i, so plate i starts after 6 + 2i seconds: 6, 8 and 10.
			iTween.RotateTo(Plates[i].gameObject, iTween.Hash("x", 80f, "time", 2f, "delay", 1f + (i+5f+add) , "islocal", true, "easetype", iTween.EaseType.easeInSine));
			add++;
		}
			Invoke("AfterStat2",2f);
	}
	void  AfterStat2()
	{
		float add = 0;
		for ( int i = 0; i < Plates.Length; i++ )
		{
			iTween.RotateTo(Plates[i].gameObject, iTween.Hash("x", 100f, "time", 2f, "delay", 1f + (i+5f+add) , "islocal", true, "easetype", iTween.EaseType.easeInSine));
			add++;
		}
			Invoke("AfterStat1",2f);
	}
}
