/*
 * Wraps the Prime31 AdMob Android plugin; Awake stores the instance in the static mee, and a
 * banner placement is passed on as the enum member's name.
 */
using UnityEngine;
using Prime31;

public enum AdMobAdPlacement
{
	GAMEOVER,
	GAMEPAUSE,
	Bottom
}

public class GameConfigs : MonoBehaviour
{
	public static GameConfigs mee;
	private void Awake()
	{
		mee = this;
	}
	public void CreateBanner(AdMobAdPlacement placement)
	{
		AdMobAndroid.createBanner(placement.ToString());
	}
	public void DestroyBanner()
	{
		AdMobAndroid.destroyBanner();
	}
	public void ShowAd()
	{
		AdMobAndroid.displayInterstitial();
	}
}
