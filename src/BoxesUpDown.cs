/*
 * Moves every box in Boxes back and forth along its local z axis. AfterStat1 tweens them to -0.75
 * and schedules AfterStat2 after 1.5 seconds; AfterStat2 tweens them to 0.5 and schedules
 * AfterStat1 again, so the loop repeats.
 */
using UnityEngine;

public class BoxesUpDown : MonoBehaviour {
public GameObject[] Boxes;
/// <summary>
/// Delay in seconds before each tween starts, used on both legs.
/// </summary>
public float lag =2f;
	// Use this for initialization
	void Start () 
	{

		AfterStat1();
	}
	void AfterStat1()
	{
		
		for(int k=0;k<Boxes.Length;k++)
		{				
				iTween.MoveTo(Boxes[k].gameObject, iTween.Hash("z",-0.75f, "time", 0.5f,"delay",lag,"islocal",true,"easetype",iTween.EaseType.spring));
		}
		Invoke ("AfterStat2",1.5f);
		
	}
	void AfterStat2()
	{
		
		for(int k=0;k<Boxes.Length;k++)
		{				
				iTween.MoveTo(Boxes[k].gameObject, iTween.Hash("z", 0.5f, "time", 0.5f,"delay",lag,"islocal",true,"easetype",iTween.EaseType.spring));
		}
		
		Invoke ("AfterStat1",1.5f);
	}
}
