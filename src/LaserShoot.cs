/*
 * Two seconds after start, fires a copy of a prefab from the muzzle's position and rotation once a
 * second, from two methods that schedule each other. Each copy is destroyed after 3 seconds.
 */
using UnityEngine;

public class LaserShoot : MonoBehaviour {
	public Transform m_muzzle;			
	public GameObject m_shotPrefab;		 


	void Start(){
		Invoke ("Shoot1", 2);

	}
	void Shoot1() {
		GameObject shot = Object.Instantiate (m_shotPrefab, m_muzzle.position, m_muzzle.rotation) as GameObject;
		Object.Destroy (shot, 3f);
		Invoke ("Shoot2", 1);
	}
	void Shoot2(){

		GameObject shot = Object.Instantiate (m_shotPrefab, m_muzzle.position, m_muzzle.rotation) as GameObject;
		Object.Destroy (shot, 3f);
		Invoke ("Shoot1", 1);

	}
}
