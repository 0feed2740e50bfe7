/*
 * Fades the alpha of this object's Image from its current value to AlphaValue over 0.5 s with
 * iTween, applying each step in AlphaUpdate and, when IsNeedImageFalse is set, disabling the Image
 * at the end.
 */
using UnityEngine;
using UnityEngine.UI;

public class AlphaScript : MonoBehaviour
{
	public float AlphaValue = 1.0f;
	public bool IsNeedImageFalse = false;
	public void AlphFade()
	{
		Image image = GetComponent<Image>();
		iTween.ValueTo(gameObject, iTween.Hash("from", image.color.a, "to", AlphaValue, "time", 0.5f, "easetype", iTween.EaseType.linear, "onupdate", "AlphaUpdate", "oncomplete", "AlphaDone"));
	}
	private void AlphaUpdate(float currentVal)
	{
		Image image = GetComponent<Image>();
		image.color = new Color(image.color.r, image.color.g, image.color.b, currentVal);
	}
	private void AlphaDone()
	{
		if (IsNeedImageFalse) {
			GetComponent<Image>().enabled = false;
		}
	}
}
