using UnityEngine;

public class Coins : MonoBehaviour {

	public float speed = 1f;
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(new Vector3(0,0,speed * Time.deltaTime));
		
	}
}
