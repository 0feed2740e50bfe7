/*
 * Rocks each sphere about x three degrees per tick and flips direction every 3.1 s. Meanwhile
 * tweens move the spheres between x 1.5 and -1.5.
 */
using UnityEngine;

public class RotateAxeToandFro : MonoBehaviour {
	public GameObject [] Spheres;
	public float spawnTime = 0f;
	void Start () 
	{
		 AfterStat1();
}
	
	void  AfterStat1()
	{
		InvokeRepeating("RotateWheelsLeft",spawnTime,Time.deltaTime);
		// Cancelling the opposite timer after starting this one leaves a single spin active at a
		// time.
		CancelInvoke("RotateWheelsRight");
		float add = 0;
		for ( int i = 0; i < Spheres.Length; i++ )
		{
			// There is no islocal key, so by iTween's default this x is a world position. The
			// delay is 6 + 2i seconds because add equals i.
			iTween.MoveTo(Spheres[i].gameObject, iTween.Hash("x", 1.5, "time", 3f, "delay", 1f + (i+5f+add), "easetype", iTween.EaseType.easeInSine));
			add++;
		}
			Invoke("AfterStat2",3.1f);
	}
	void  AfterStat2()
	{
		InvokeRepeating("RotateWheelsRight",spawnTime,Time.deltaTime);
		CancelInvoke("RotateWheelsLeft");
		float add = 0;
		for ( int i = 0; i < Spheres.Length; i++ )
		{
			iTween.MoveTo(Spheres[i].gameObject, iTween.Hash("x", -1.5, "time", 3f, "delay", 1f + (i+5f+add), "easetype", iTween.EaseType.easeInSine));
			add++;
		}
			Invoke("AfterStat1",3.1f);
}

	void RotateWheelsRight()
	{
		for ( int i = 0; i < Spheres.Length; i++ )
		{
			Spheres[i].transform.Rotate(-3, 0, 0);
		}
	}
		void RotateWheelsLeft()
	{
		for ( int i = 0; i < Spheres.Length; i++ )
		{
			Spheres[i].transform.Rotate(3, 0, 0);
		}
	}
}
