/*
 * After spawnTime seconds, keeps turning two objects about y by repeated invokes: 5 degrees a call
 * for the first and -0.5 for the second.
 */
using UnityEngine;

public class StageAnim : MonoBehaviour {
	public GameObject R1,R2;
	public float spawnTime=3;

	void Start () {
		InvokeRepeating ("RotateWheelsRight", spawnTime, Time.deltaTime); 
		InvokeRepeating ("RotateWheelsLeft", spawnTime, Time.deltaTime);
	}
	void RotateWheelsRight() { 
		this.R1.transform.Rotate(0f, 5, 0f); 
	}
	void RotateWheelsLeft() { 
		this.R2.transform.Rotate(0f, -0.5f, 0f);
	}
}
