/*
 * Turns every sphere about its y axis and reverses direction every 3.1 seconds by alternating two
 * repeating timers.
 */
using UnityEngine;

public class GlobeRotates : MonoBehaviour {
	
	public GameObject [] Spheres;
	public float spawnTime = 0f;
	void Start () 
	{
		AfterStat1();
}
	
	void  AfterStat1()
	{
		// The left spin starts before the right one is cancelled, so exactly one direction is
		// active. Its interval is the frame time read here.
		InvokeRepeating("RotateWheelsLeft",spawnTime,Time.deltaTime);
		CancelInvoke("RotateWheelsRight");
		
			Invoke("AfterStat2",3.1f);
	}
	void  AfterStat2()
	{
		InvokeRepeating("RotateWheelsRight",spawnTime,Time.deltaTime);
		CancelInvoke("RotateWheelsLeft");
		
			Invoke("AfterStat1",3.1f);
}
	
	void RotateWheelsRight()
	{
		for ( int i = 0; i < Spheres.Length; i++ )
		{
			Spheres[i].transform.Rotate(0, -1, 0);
		}
	}
		void RotateWheelsLeft()
	{
		for ( int i = 0; i < Spheres.Length; i++ )
		{
			Spheres[i].transform.Rotate(0, 1, 0);
		}
	}
}
