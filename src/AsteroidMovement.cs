/*
 * Scrolls two groups of objects sideways every frame in opposite directions, spinning each slowly
 * about y. Any object that passes x of ±100 in local space wraps to the other edge. The step is a
 * fixed amount per frame, not scaled by frame time.
 */
using UnityEngine;

public class AsteroidMovement : MonoBehaviour {
	private Vector3 astrdspeed;
	public float speed = .01f;
	public GameObject[] astrdsRight = new GameObject[3];
	public GameObject[] astrdsLeft = new GameObject[3];
	void Update(){
		for (int i = 0; i<astrdsRight.Length; i++) {
			astrdspeed = new Vector3(-speed,0,0);
			astrdsRight[i].transform.localPosition+=astrdspeed;
			astrdsRight[i].transform.Rotate(0,0.1f,0);
			// An object that reaches x = -100.01 jumps to x = 100 and keeps its y and z.
			if(astrdsRight[i].transform.localPosition.x<-100){
			astrdsRight[i].transform.localPosition = new Vector3(100, astrdsRight[i].transform.localPosition.y, astrdsRight[i].transform.localPosition.z);
			}
		}
		for (int i = 0; i<astrdsLeft.Length; i++) {
			astrdspeed = new Vector3(speed,0,0);
			astrdsLeft[i].transform.localPosition+=astrdspeed;
			astrdsLeft[i].transform.Rotate(0,0.1f,0);
			if(astrdsLeft[i].transform.localPosition.x>100){
			astrdsLeft[i].transform.localPosition = new Vector3(-100, astrdsLeft[i].transform.localPosition.y, astrdsLeft[i].transform.localPosition.z);
			}
		}
	}
}
