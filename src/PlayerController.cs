/*
 * Rolls the ball relative to the camera's facing and reacts to trigger spots. Each FixedUpdate
 * after the game starts applies force from the Horizontal and Vertical axes. Falling below
 * fallHeight resumes at a save point if any flag is set, and otherwise fails the level.
 * OnTriggerEnter handles camera slides, save points, coins and the finish.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
	public float speed = 50;
	public float fallHeight = -10;
	private Rigidbody rb;
	private void Start()
	{
		rb = GetComponent<Rigidbody>();
		GameManager.LEVELCOINS = 0;
	}
	private void FixedUpdate()
	{
		if (!StaticVariables.Is_GameStart) {
			return;
		}
		Vector3 forward = CameraController.Instance.transform.forward;
		Vector3 right = CameraController.Instance.transform.right;
		// Zeroing y keeps the force horizontal when the camera tilts; normalized then restores
		// unit length.
		forward.y = 0;
		right.y = 0;
		rb.AddForce((right.normalized * Input.GetAxis("Horizontal") + forward.normalized * Input.GetAxis("Vertical")) * speed);
		if (transform.position.y < fallHeight) {
			StaticVariables.Is_ResumedAtSavePoint = Savepoints.savepoint1 || Savepoints.savepoint2 || Savepoints.savepoint3;
			if (StaticVariables.Is_ResumedAtSavePoint) {
				GameManager.Instance.ResumeForLife_M();
			} else {
				StaticVariables.Is_LevelFailed = true;
				GameManager.Instance.LevelFail_M();
			}
		}
	}
	private void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag("CamLeft") || other.CompareTag("CamRight")) {
			CameraController.Instance.SlideView(other.CompareTag("CamLeft"));
			// Retagging makes each camera trigger fire only once.
			other.tag = "Untagged";
		} else if (other.CompareTag("SavePoint1") || other.CompareTag("SavePoint2") || other.CompareTag("SavePoint3")) {
			// Only the flag of the save point just touched stays true.
			Savepoints.savepoint1 = other.CompareTag("SavePoint1");
			Savepoints.savepoint2 = other.CompareTag("SavePoint2");
			Savepoints.savepoint3 = other.CompareTag("SavePoint3");
			CameraController.Instance.SavedPointLength();
		} else if (other.GetComponent<Coins>()) {
			GameManager.LEVELCOINS++;
			GameManager.COINSSCORE++;
			GameManager.Instance.MyCoinsCount.text = string.Empty + GameManager.COINSSCORE.ToString();
			GameManager.Instance.CoinEffect();
			other.gameObject.SetActive(false);
		} else if (other.CompareTag("Finish")) {
			StaticVariables.Is_LevelComplete = true;
			GameManager.Instance.LevelComplete_M();
			GameManager.Instance.ShowEffectTwo();
			UfoController.Instance.ComeSourcer();
		}
	}
}
