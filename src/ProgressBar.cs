/*
 * Copies the progress of the scene load that MenuManager assigns into the Bar image's fill on each
 * Update.
 */
using UnityEngine;
using UnityEngine.UI;

public class ProgressBar : MonoBehaviour
{
	public static ProgressBar Instance = null;
	public AsyncOperation AsyncOperationObj;
	public Image Bar;
	private void Awake()
	{
		Instance = this;
	}
	private void Update()
	{
		if (AsyncOperationObj != null) {
			Bar.fillAmount = AsyncOperationObj.progress;
		}
	}
}
