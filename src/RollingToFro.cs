/*
 * Rolls a row of spheres back and forth along x between 1.5 and -1.5, spinning them by repeated
 * invokes in the direction they travel. The two phases hand over every 3.1 seconds, and each one
 * cancels the other's spin before starting its own.
 */
using UnityEngine;

public class RollingToFro : MonoBehaviour {
	public GameObject[] Spheres;
	public float spawnTime=0;


	void Start () {
		AfterStat1 ();
	}
	void AfterStat1(){
		InvokeRepeating ("RotateWheelsLeft", spawnTime, Time.deltaTime);
		CancelInvoke ("RotateWheelsRight");
		float tt = 0;
		for (int i = 0; i < Spheres.Length; i++) {
			// tt equals i, so the delay is 6 + 2i: sphere 0 waits 6 seconds, sphere 1 waits 8 and
			// sphere 2 waits 10.
			iTween.MoveTo (Spheres [i].gameObject, iTween.Hash ("x", 1.5, "time", 3f, "delay", 1f + ( i + tt + 5f)  , "easetype", iTween.EaseType.easeInSine));
			tt++;
		}
		Invoke ("AfterStat2", 3.1f);
	}
	void AfterStat2(){
		InvokeRepeating ("RotateWheelsRight", spawnTime, Time.deltaTime);
		CancelInvoke ("RotateWheelsLeft");
		float tt = 0;
		for (int i = 0; i < Spheres.Length; i++) {
			iTween.MoveTo (Spheres [i].gameObject, iTween.Hash ("x",-1.5, "time", 3f, "delay", 1f + ( i + tt + 5f)  , "easetype", iTween.EaseType.easeInSine));
			tt++;
		}
		Invoke ("AfterStat1", 3.1f);
	}
	void RotateWheelsRight() { 
		for(int i=0;i<Spheres.Length;i++){
			Spheres[i].transform.Rotate(0f, 0f, -3);
		}
	}
	void RotateWheelsLeft() { 
		for(int i=0;i<Spheres.Length;i++){
			Spheres[i].transform.Rotate(0f, 0f, 3);
		}
	}
}
