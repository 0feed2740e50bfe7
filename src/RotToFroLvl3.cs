/*
 * Runs two loops on Spheres. Timers spin them about z three degrees per tick and reverse every 3.1
 * s, while staggered tweens move them between local z 0 and -9.
 */
using UnityEngine;

public class RotToFroLvl3 : MonoBehaviour {
	public GameObject [] Spheres;
	public float spawnTime = 0f;
	void Start () 
	{
		 AfterStat1();
}
	
	void  AfterStat1()
	{
		// The left spin starts before the right one is cancelled, keeping exactly one timer
		// active. Its interval is the frame time read here.
		InvokeRepeating("RotateWheelsLeft",spawnTime,Time.deltaTime);
		CancelInvoke("RotateWheelsRight");
		float add = 0;
		for ( int i = 0; i < Spheres.Length; i++ )
		{
			// The delay is 6 + 2i (6, 8, 10 s) because add equals i.
			iTween.MoveTo(Spheres[i].gameObject, iTween.Hash("z", 0, "time", 3f, "delay", 1f + (i+5f+add) , "islocal", true, "easetype", iTween.EaseType.easeInSine));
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
			iTween.MoveTo(Spheres[i].gameObject, iTween.Hash("z", -9, "time", 3f, "delay", 1f + (i+5f+add) , "islocal", true, "easetype", iTween.EaseType.easeInSine));
			add++;
		}
			Invoke("AfterStat1",3.1f);
}

	void RotateWheelsRight()
	{
		for ( int i = 0; i < Spheres.Length; i++ )
		{
			Spheres[i].transform.Rotate(0, 0, -3);
		}
	}
		void RotateWheelsLeft()
	{
		for ( int i = 0; i < Spheres.Length; i++ )
		{
			Spheres[i].transform.Rotate(0, 0, 3);
		}
	}
}
