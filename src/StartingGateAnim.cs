/*
 * Two seconds after start, springs the right and left gate pieces to fixed rotations over half a
 * second. The left piece is also turned 180 degrees about y.
 */
using UnityEngine;

public class StartingGateAnim : MonoBehaviour {
	public GameObject RightSide,LeftSide,LeftPipe;

	void Awake () {
	}
	
	void Start () {
		Invoke ("AfterStat1", 2);
		Invoke ("AfterStat2", 1.5f);
	}
	void AfterStat1(){
		iTween.RotateTo (RightSide.gameObject, iTween.Hash ("x", 270, "y", 0, "z", 0, "time", .5f  , "easetype", iTween.EaseType.spring));
		iTween.RotateTo (LeftSide.gameObject, iTween.Hash ("x", 265, "y", 180, "z", 0, "time", .5f  , "easetype", iTween.EaseType.spring));
	}
	void AfterStat2(){
	}
}
