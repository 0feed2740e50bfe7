/*
 * When ComeSourcer is called while the level is complete, moves this object to a point 5 units
 * above the player and 2 units further along z.
 */
using UnityEngine;

public class UfoController : MonoBehaviour {
	public static UfoController Instance;
	public GameObject Player;

	void Awake () {
		Instance = this;
        Player = GameObject.FindGameObjectWithTag("Player").gameObject;   
	}
	
	public void ComeSourcer()
    {
		if(StaticVariables.Is_LevelComplete)
        {
			transform.position = new Vector3 (Player.transform.position.x, Player.transform.position.y + 5f, Player.transform.position.z + 2);
		}
	}
}
