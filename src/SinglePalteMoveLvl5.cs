/*
 * Every 2.5 s, flips Steps[0] between local z 15.4 and 25.4 and sends each water step to local x
 * -0.75 or 0.75, so both groups reverse together.
 */
using UnityEngine;

public class SinglePalteMoveLvl5 : MonoBehaviour {

	public GameObject [] Steps;
	public GameObject [] WaterSteps;
	
	void Start () 
	{
		AfterStat1();
	}
	
	void  AfterStat1()
	{
		iTween.MoveTo(Steps[0], iTween.Hash("z", 15.4f, "time", 2.5f, "delay", 0, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
		float add = 0;
		for ( int i = 0; i < WaterSteps.Length; i++ )
		{
			// Water step i waits 6 + 2i seconds (6, 8, 10) because add matches i, well past the
			// 2.5 s phase switch.
			iTween.MoveTo(WaterSteps[i].gameObject, iTween.Hash("x", -0.75, "time", 2.5f, "delay", 1f + (i+5f+add), "islocal", true, "easetype", iTween.EaseType.easeInSine));
			add++;	
		}
		Invoke("AfterStat2",2.5f);
		
		
		
	}
	
	void  AfterStat2()
	{
		iTween.MoveTo(Steps[0], iTween.Hash("z", 25.4f, "time", 2.5f, "delay", 0, "islocal", true, "easetype", iTween.EaseType.easeInOutSine));
		float add = 0;
		for ( int i = 0; i < WaterSteps.Length; i++ )
		{
			iTween.MoveTo(WaterSteps[i].gameObject, iTween.Hash("x", 0.75, "time", 2.5f, "delay", 1f + (i+5f+add), "islocal", true, "easetype", iTween.EaseType.easeInSine));
			add++;
		}
		Invoke("AfterStat1",2.5f);
	}
}
