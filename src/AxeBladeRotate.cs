/*
 * Spins Rekkalu one degree about its x axis on a timer started in Start.
 */
using UnityEngine;

public class AxeBladeRotate : MonoBehaviour {

	public GameObject Rekkalu;
	public float spawnTime = 0.005f;
	
	void Start () 
	{
		AfterStat1();
}
	
	void  AfterStat1()
	{
		// The repeat interval is Time.deltaTime sampled once at this call.
		InvokeRepeating("RotateWheels",spawnTime,Time.deltaTime);
	}
	
	void RotateWheels()
	{
			Rekkalu.transform.Rotate( 1,0 , 0);
	}
}
