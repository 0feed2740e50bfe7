/*
 * Shows the current level number in upper case, once, when the component starts.
 */
using UnityEngine;
using UnityEngine.UI;

public class LifeResumePage : MonoBehaviour {

	public Text LevelNumber;
	
	void Start () {
		LevelNumber.text = "LEVEL " + GameManager.PresentLevel;
	}
}
