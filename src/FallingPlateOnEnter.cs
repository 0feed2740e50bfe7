using UnityEngine;

public class FallingPlateOnEnter : MonoBehaviour {

	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{

	}
}
