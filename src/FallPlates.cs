/*
 * Keeps each plate in Floors kinematic and still until any collider enters this trigger, then
 * releases all of them to physics at once.
 */
using UnityEngine;

public class FallPlates : MonoBehaviour {

public GameObject[] Floors;
	// Use this for initialization
	void Start () 
	{
		for(int i=0;i<Floors.Length;i++)
		{				
			Floors[i].gameObject.GetComponent<Rigidbody>().isKinematic=true;
		}
	}

	void OnTriggerEnter(Collider other)
	{
				for (int k = 0; k < Floors.Length; k++) 
				{
						Floors [k].gameObject.GetComponent<Rigidbody> ().isKinematic = false;
				}
		
	}
}
