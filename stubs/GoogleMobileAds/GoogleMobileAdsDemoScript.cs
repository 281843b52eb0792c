// Stand-in for the Google Mobile Ads plug-in's script, not its code: no ad service is reached, so
// an interstitial request is only logged and counted; nothing is shown.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	/// <summary>
	/// The interstitials requested since the program started.
	/// </summary>
	public static int InterstitialRequests;

	public void RequestInterstitial ()
	{
		InterstitialRequests++;
		Debug.Log ("Interstitial requested");
	}
}
