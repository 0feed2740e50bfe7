/*
 * Moves this object onto targetObj after any collision. The collision starts a coroutine that
 * waits delay seconds and then sets canRotate. From then on, Update eases position and rotation
 * toward the target each frame.
 */
using UnityEngine;
using System.Collections;

public class circlecomponent : MonoBehaviour 
{

    private Vector3 tempRot;
    public float delay;
    public float duration = 1f;
    float speed = 0.6f;
    private float t;
    public Transform targetObj;
    /// <summary>
    /// Starts false and turns true only after the first collision plus delay; nothing here sets it
    /// back.
    /// </summary>
    private bool canRotate;
    // Use this for initialization
    void Start () {
        

    }
	
	// Update is called once per frame
	void Update () {




        if(canRotate)
        {
            // Each frame this covers a duration*deltaTime share of the remaining gap. With
            // duration 1 at 60 fps that is about 1/60, so the motion slows as it nears the target.
            transform.position = Vector3.Lerp(transform.position, targetObj.position, duration * Time.deltaTime);
            transform.rotation = Quaternion.Slerp(transform.rotation, targetObj.rotation, duration * Time.deltaTime);
        }
    }

    void rotate()
    {
        transform.position = Vector3.Lerp(transform.position, targetObj.position, Time.deltaTime * speed);
        transform.rotation = Quaternion.Slerp(transform.rotation, targetObj.rotation, Time.deltaTime * speed);
    }

    void OnCollisionEnter(Collision col)
    {

        if (col.gameObject.name == "Ball")
        {
           

        }
        // Runs on every collision whatever object was hit, so repeated hits start extra coroutines
        // that each set the same flag.
        StartCoroutine("delaytoRotate");
    }
 
    IEnumerator delaytoRotate()
    {
        yield return new WaitForSeconds(delay);
        canRotate = true;
    }
}
