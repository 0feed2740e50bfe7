/*
 * Declares a static Instance slot of its own type; Start does nothing.
 */
using UnityEngine;

public class SpawnBallMachine : MonoBehaviour {

	public static SpawnBallMachine Instance;

	void Start () {

	}

}
