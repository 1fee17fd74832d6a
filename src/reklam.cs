/*
 * Clears the game-over and pause flags at start, then sets up an AdMob banner and interstitial. On
 * scene load, it hides the banner for some levels and may show the interstitial for others. Each
 * frame, the banner shows only while paused or after game over.
 */
using UnityEngine;

public class reklam : MonoBehaviour 
{
	public reklam()
	{
		
	}
	
	void Start () 
	{
	    CarPhysic.GameOverBool = false;
		CarPhysicEndless.GameOverBool = false;
		EngineManager.GamePause = false;
		
		AdMobAndroid.init("YOUR_ADMOB_PUBLISHER_ID");
    	AdMobAndroid.createBanner("YOUR_ADMOB_BANNER_UNIT_ID", AdMobAndroidAd.phone320x50, AdMobAdPlacement.TopCenter);
    	AdMobAndroid.requestInterstital("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
	}
	
	void OnLevelWasLoaded(int level)
	{
		if(level == 1 || level == 6 || level == 3 || level == 4 || level == 5)
		{
			AdMobAndroid.hideBanner(true);
		}
		if(level == 0 || level == 2)
		{
			// Random.Range with ints excludes the maximum, so i is 1 or 2, a one-in-two chance.
			int i = Random.Range(1,3);
			if(i == 2)
			{
				AdMobAndroid.displayInterstital();
			}
		}
	}
	
	void Update () 
	{
	   if(EngineManager.GamePause || CarPhysic.GameOverBool || CarPhysicEndless.GameOverBool)
	   {
	       AdMobAndroid.hideBanner(false);
	   }
	   else if(!EngineManager.GamePause || !CarPhysic.GameOverBool || !CarPhysicEndless.GameOverBool)
	   {
	       AdMobAndroid.hideBanner(true);
	   }
	}
}
