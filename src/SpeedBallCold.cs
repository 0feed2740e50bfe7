/*
 * Pushes a colliding Player-tagged body away with explosion force 200 from here, radius 100.
 */
using UnityEngine;

public class SpeedBallCold : MonoBehaviour {
	
	void  OnCollisionEnter ( Collision other  )
	{
		if ( other.gameObject.CompareTag("Player") ) 
		{
		other.rigidbody.AddExplosionForce( 200f, transform.position, 100f);
		}
	}
}
