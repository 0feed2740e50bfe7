/*
 * Keeps the camera trailing a target at an offset that turns in 90-degree steps around it,
 * smoothing the motion in the physics step once the game has started. Each turn adds a digit to a
 * history string. SavedPointLength marks how much of that history to keep, and SlideViewSaved
 * rebuilds the offset from the default by replaying only that many turns.
 */
using UnityEngine;

public class CameraController : MonoBehaviour {

	public static float smoothSpeed = 7.5f;
	public static CameraController Instance;
	public Transform Target;
	public float distance = 7;
	public float yOffset = 3.5f;
	private Vector3 offSet;
	private Vector3 desiredPosition;
	private float swipeResist = 200.0f;
	private Vector2 touchPosition;
	private string lastSlide = string.Empty;
	public float speed = 10.0f;
    private GameObject StandardCam;
    public bool Is_CanSwipe = false;
    private int savedPointSlideLength = 0;
	public Vector3 touchpos;
	public float diff;
	public Vector3 newpos;


	void Start(){
		Instance = this;
		offSet = Quaternion.Euler(0, 0, 0) * offSet;

        StandardCam = GameObject.Find("CubeCamPos");
		offSet = new Vector3 (0, yOffset, -1 * distance);

 }

	void FixedUpdate () {
		if (StaticVariables.Is_GameStart)
        {
            desiredPosition = Target.position + offSet;

            // Lerp covers a fixed share of the remaining gap each step, for example 7.5 × 0.02 =
            // 0.15, so the camera eases toward the target instead of snapping to it.
            transform.position = Vector3.Lerp(transform.position, desiredPosition, smoothSpeed * Time.deltaTime);

            transform.LookAt(Target.position + Vector3.up);
        }
    }

	public void SlideViewSaved()
    {
		string newString = string.Empty;
		offSet = new Vector3(0, yOffset, -1 * distance);

		char[] slideCharArray = lastSlide.ToCharArray();

		// Turns are replayed with isReset set, so the history is not appended a second time, and
		// then it is cut back to the replayed prefix.
		for (int i = 0; i < savedPointSlideLength; i++)
        {
			newString += slideCharArray[i];
			if (slideCharArray[i] == '1')
            {
				SlideView(true, true);
			}
			else
            {
				SlideView(false, true);
			}
		}
		lastSlide = newString;
	}
	/// <summary>
	/// '1' records a left turn and '2' a right one; one left turn takes the default (0, 3.5, -7) to
	/// (-7, 3.5, 0).
	/// </summary>
	public void SlideView(bool left, bool isReset = false)
    {
		if(left)
        {
			offSet = Quaternion.Euler(0, 90, 0) * offSet;
			if (!isReset)
            {
				lastSlide += "1";
			}
		}
		else
        {
			offSet = Quaternion.Euler(0, -90, 0) * offSet;
			if (!isReset)
            {
				lastSlide += "2";
			}
		}
	}
	public void SavedPointLength()
    {
		savedPointSlideLength = lastSlide.Length;
	}
}
