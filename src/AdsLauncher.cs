/*
 * Requests a Google interstitial ad on a fixed timer: Start works out a thirty-second period and
 * schedules LaunchAd to repeat at it, and LaunchAd asks the GoogleMobileAdsDemoScript on the main
 * camera for an interstitial.
 */
using UnityEngine;

public class AdsLauncher : MonoBehaviour {
	private float timeInThirtySec;
	private float timeInMins = 60f;

	// Use this for initialization
	void Start ()
	{
		Debug.Log("google ads starts");
		// 60 / 2 gives 30, used below as both the first delay and the repeat interval.
		timeInThirtySec = (timeInMins/2);
		GAdvertiseLaunching();
	}

	public void GAdvertiseLaunching(){
		Debug.Log("GAdvertiseLaunching() starts in ADS Launcher...");
		InvokeRepeating ("LaunchAd",timeInThirtySec,timeInThirtySec);
	}

	// Update is called once per frame
	void Update () {
	}

	void LaunchAd()
	{
		Debug.Log(string.Format("Launching Ads: {0}",Time.time));
		GoogleMobileAdsDemoScript ads = Camera.main.GetComponent<GoogleMobileAdsDemoScript>();	
		Debug.Log("Request Interstitial Start...");
		ads.RequestInterstitial();
		Debug.Log("Request Interstitial Ends");
	}
	
	public void DestroyGAds()
	{
		GoogleMobileAdsDemoScript ads = Camera.main.GetComponent<GoogleMobileAdsDemoScript>();
		Destroy (ads);
	}

	void OnMouseDown ()
	{
	}

}
