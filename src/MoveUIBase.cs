/*
 * Slides the object in from Offset (800 up by default) to its local position over 0.5 s with
 * iTween.MoveFrom.
 */
using UnityEngine;

public class MoveUIBase : MonoBehaviour
{
	public Vector3 Offset = new Vector3(0, 800, 0);
	public void CallStart()
	{
		Vector3 from = transform.localPosition + Offset;
		iTween.MoveFrom(gameObject, iTween.Hash("x", from.x, "y", from.y, "z", from.z, "time", 0.5f, "islocal", true, "easetype", iTween.EaseType.easeOutSine));
	}
}
