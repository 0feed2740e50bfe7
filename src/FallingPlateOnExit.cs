using UnityEngine;

public class FallingPlateOnExit : MonoBehaviour {

	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
