/*
 * After a 4-second wait, swings one object between x rotations of 0 and 85 degrees, forever. Each
 * half-second swing is followed by a 0.7-second gap before the next one.
 */
using UnityEngine;

public class HammerLeftRight : MonoBehaviour {

	public GameObject MySutthi;

	void Start () {
		Invoke ("AfterStat1", 4f);
	}
	
	void AfterStat1(){
		iTween.RotateTo(MySutthi.gameObject, iTween.Hash("x",0, "time",.5f ,"delay",   0     ,"easetype", iTween.EaseType.easeInCirc));
		Invoke ("AfterStat2", 0.7f);

	}
	void AfterStat2(){
		iTween.RotateTo(MySutthi.gameObject, iTween.Hash("x",85, "time",.5f ,"delay",   0     ,"easetype", iTween.EaseType.easeInCirc));

		Invoke ("AfterStat1", 0.7f);

	}
}
