/*
 * Slides a row of rocks between x values of 1.2 and -1.2, switching direction every 2.5 seconds.
 */
using UnityEngine;

public class StepsToandFro : MonoBehaviour {
	public GameObject[] Rocks;


	void Start () {
		AfterStat1 ();
	}
	void AfterStat1(){
		
			float tt=0;
			for (int i = 0; i < Rocks.Length; i++) {
				// tt equals i, so the delay is 1 + (2i + 2) / 2 = 2 + i: rock 0 waits 2 seconds,
				// rock 1 waits 3 and rock 2 waits 4.
				iTween.MoveTo (Rocks [i].gameObject, iTween.Hash ("x", 1.2, "time", 2.5f, "delay", 1f + (  i + ( tt + 2f ) ) / 2f    , "easetype", iTween.EaseType.easeInSine));
				tt++;
			}
			Invoke ("AfterStat2", 2.5f);


	}
	void AfterStat2(){
		
			float tt=0;
			for (int i = 0; i < Rocks.Length; i++) {
				iTween.MoveTo (Rocks [i].gameObject, iTween.Hash ("x", -1.2, "time", 2.5f, "delay", 1f + (  i + ( tt + 2f ) ) / 2f     , "easetype", iTween.EaseType.easeInSine));
				tt++;
			}
			Invoke ("AfterStat1", 2.5f);
		

	}
}
