/*
 * After a collision and a delay of delay seconds, eases this object's position and rotation toward
 * targetObj every frame. The collision logs a message and starts a coroutine that sets canRotate.
 * Update then logs and moves the object on each frame while the flag holds.
 */
using UnityEngine;
using System.Collections;
public class circlepoint : MonoBehaviour
{

    private Vector3 tempRot;
    public float delay;
    public float duration = 1f;
    float speed = 0.6f;
    private float t;
    public Transform targetObj;
    /// <summary>
    /// Set only by delaytoRotate and never cleared, so movement continues indefinitely once
    /// enabled.
    /// </summary>
    private bool canRotate;
   
    
    // Update is called once per frame
    void Update()
    {




        if (canRotate)
        {print("canRotate");
            // Lerp clamps its factor to 1, so a duration*deltaTime value above 1 puts the object
            // straight onto the target that frame.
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

        if (col.gameObject.tag=="Player")
        {
           

        }
        print("canRotate1111");
        // The tag test above has no effect, so a collision with any object starts the delayed
        // move.
        StartCoroutine("delaytoRotate");
    }
    
    IEnumerator delaytoRotate()
    {
        yield return new WaitForSeconds(delay);
        canRotate = true;
    }
}
