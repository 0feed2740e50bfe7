/*
 * Repeats a 10-second cycle. It starts spinning one object by repeated invokes and lifts the other
 * to y 5. Five seconds later it stops the spin and lowers the object to y 1.7, and five seconds
 * after that the cycle starts again.
 */
using UnityEngine;

public class FanWeight : MonoBehaviour {
	public GameObject Rekkalu,Motham;
	public float spawnTime=3;


	void Start () {
		AfterStat1 ();
	}
	void AfterStat1(){
		InvokeRepeating ("RotateWheels", spawnTime, Time.deltaTime); 

		iTween.MoveTo(Motham.gameObject, iTween.Hash("y",5, "time",1f ,"delay",     0.2f     ,"easetype", iTween.EaseType.linear));
		Invoke ("AfterStat2", 5f);
	}
	void AfterStat2(){
		iTween.MoveTo(Motham.gameObject, iTween.Hash("y",1.7f, "time",1f ,"delay",      0     ,"easetype", iTween.EaseType.linear));
		CancelInvoke ("RotateWheels");
		Invoke ("AfterStat1", 5f);
	}

	void RotateWheels() { 
		this.Rekkalu.transform.Rotate(0f, 10, 0f);
	}
}
