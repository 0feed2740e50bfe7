/*
 * Three seconds after start, flips a base and a pole between z rotations of 180 and 0 degrees,
 * with the pole turning in local space. Each half-second turn is followed 1.8 seconds later by the
 * opposite one, so a full cycle takes 3.6 seconds.
 */
using UnityEngine;

public class LightPoleMove : MonoBehaviour {
	
	public GameObject Basement,Pole;
	void Start () {
		Invoke ("AfterStat1", 3);
	}

	void AfterStat1(){
		iTween.RotateTo(Basement.gameObject, iTween.Hash("z",180, "time",.5f     ,"easetype", iTween.EaseType.easeOutSine));
		iTween.RotateTo(Pole.gameObject, iTween.Hash("z",180, "time",.5f ,  "islocal", true     ,"easetype", iTween.EaseType.easeOutSine));

	  Invoke("AfterStat2",1.8f);
	}
	void AfterStat2(){
		iTween.RotateTo(Basement.gameObject, iTween.Hash("z",0, "time",.5f     ,"easetype", iTween.EaseType.easeOutSine));
		iTween.RotateTo(Pole.gameObject, iTween.Hash("z",0, "time",.5f ,  "islocal", true     ,"easetype", iTween.EaseType.easeOutSine));

		Invoke ("AfterStat1", 1.8f);
	}
}
