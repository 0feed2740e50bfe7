/*
 * Places the player when the scene starts, using static flags that outlast the scene. With no flag
 * set, the player goes to the object tagged SaveBall. With exactly one of the three flags set, it
 * goes to that save point. Awake finds the player and the points before Start moves the player.
 */
using UnityEngine;

public class Savepoints : MonoBehaviour {

    public static bool savepoint1 = false;

    public static bool savepoint2, savepoint3, noSavePoints;

    public static GameObject savePointObj1, savePointObj2, savePointObj3, savePointObj;

    public Transform target;

    void Awake () {
        noSavePoints = false;
        target = GameObject.FindGameObjectWithTag("Player").transform;
        savePointObj1 = GameObject.FindGameObjectWithTag("SavePoint1");
        savePointObj2 = GameObject.FindGameObjectWithTag("SavePoint2");
        savePointObj3 = GameObject.FindGameObjectWithTag("SavePoint3");

        savePointObj = GameObject.FindGameObjectWithTag("SaveBall");
    }
    void Start()
    {
        AfterStar();
    }
	void AfterStar () {
        if (!savepoint1 && !savepoint2 && !savepoint3)
        {
            target.transform.position = savePointObj.transform.position;
        }
        // With two or more flags set, no branch below matches and the player keeps its position.
        if (!noSavePoints)
        {
            if (savepoint1 && !savepoint2 && !savepoint3)
            {
                target.transform.position = savePointObj1.transform.position;
            }
            if (!savepoint1 && savepoint2 && !savepoint3)
            {
                target.transform.position = savePointObj2.transform.position;
            }
            if (!savepoint1 && !savepoint2 && savepoint3)
            {
                target.transform.position = savePointObj3.transform.position;
            }
        }
    }
}
