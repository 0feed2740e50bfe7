/*
 * Turns every Globe half a degree about y each frame, so the speed follows the frame rate.
 */
using UnityEngine;

public class RotSphere : MonoBehaviour {

	public GameObject [] Globe; 
	void Update () 
	{
		for ( int i = 0; i < Globe.Length; i++ )
		{
		Globe[i].transform.Rotate(0, 0.5f, 0);
		}
	}
}
