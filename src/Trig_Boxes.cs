/*
 * When a Player-tagged collider enters, restarts a loop over four gift boxes. Boxes 1 and 3 grow
 * to z scale 1 at once, and boxes 0 and 2 grow to 0.4 after half a second with their colliders
 * enabled. Two seconds later all four shrink to zero and those colliders turn off. The loop
 * repeats every four seconds until the next entry restarts it.
 */
using UnityEngine;

public class Trig_Boxes : MonoBehaviour {

	public GameObject [] GiftBoxes;

	void  Start () {}

	void  OnTriggerEnter(Collider other)
	{
		if ( other.gameObject.tag=="Player" ) 
		{
			// Clears pending AfterStat1 and AfterStat2 calls, so re-entry does not stack a second
			// loop.
			CancelInvoke();
			AfterStat1();
		}
	}
	void  AfterStat1()
	{
		
		// GiftBoxes needs four entries, with a BoxCollider on entries 0 and 2.
		GiftBoxes[0].GetComponent<BoxCollider>().enabled = true;
		GiftBoxes[2].GetComponent<BoxCollider>().enabled = true;
		iTween.ScaleTo(GiftBoxes[0].gameObject, iTween.Hash("z",  0.4f, "time", 0.5f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.spring)); 
		iTween.ScaleTo(GiftBoxes[1].gameObject, iTween.Hash("z",  1f, "time", 0.5f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.spring));
		iTween.ScaleTo(GiftBoxes[2].gameObject, iTween.Hash("z",  0.4f, "time", 0.5f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.spring));
		iTween.ScaleTo(GiftBoxes[3].gameObject, iTween.Hash("z",  1f, "time", 0.5f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.spring));
		
		
		Invoke("AfterStat2",2f);
		
	}

	void  AfterStat2()
	{
		iTween.ScaleTo(GiftBoxes[0].gameObject, iTween.Hash("z",  0f, "time", 0.5f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.spring));
		iTween.ScaleTo(GiftBoxes[1].gameObject, iTween.Hash("z",  0f, "time", 0.5f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.spring));
		iTween.ScaleTo(GiftBoxes[2].gameObject, iTween.Hash("z",  0f, "time", 0.5f, "delay", 0f, "islocal", true, "easetype", iTween.EaseType.spring));
		iTween.ScaleTo(GiftBoxes[3].gameObject, iTween.Hash("z",  0f, "time", 0.5f, "delay", 0.5f, "islocal", true, "easetype", iTween.EaseType.spring));
		
		// The colliders switch off right away, while boxes 0 and 2 are still shrinking.
		GiftBoxes[0].GetComponent<BoxCollider>().enabled = false;
		GiftBoxes[2].GetComponent<BoxCollider>().enabled = false;
		Invoke("AfterStat1",2f);
		
	}
}
