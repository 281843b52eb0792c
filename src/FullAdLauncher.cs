/*
 * Counts play-object taps in the PlayerPrefs key NumberOfMovesOnGamePlay, which TextPopUp
 * increments, and requests a Google interstitial once the count reaches five. Start clears the
 * count; Update checks it every frame, then resets it to zero and sets isDisplayingPopup.
 */
using UnityEngine;

public class FullAdLauncher : MonoBehaviour {
    public bool isDisplayingPopup = false;
    public int num;
	// Use this for initialization
	void Start () {
        PlayerPrefs.SetInt("NumberOfMovesOnGamePlay", 0);
        PlayerPrefs.Save();
        LaunchFullScreenAd();
	}
	
	// Update is called once per frame
	void Update () {
        LaunchFullScreenAd();
	}

    private void LaunchFullScreenAd()
    {
        Debug.Log("Start App level behaviour");
        // Only an exact 5 triggers: from zero TextPopUp stores 2, 3, 4, 5, so the fourth tap
        // fires.
        if (PlayerPrefs.GetInt("NumberOfMovesOnGamePlay") == 5)
        {           
            GoogleMobileAdsDemoScript ads = Camera.main.GetComponent<GoogleMobileAdsDemoScript>();
            Debug.Log("Request Interstitial Start...");
            ads.RequestInterstitial();
            Debug.Log("Request Interstitial Ends");
            isDisplayingPopup = true;
            PlayerPrefs.SetInt("NumberOfMovesOnGamePlay", 0);
            PlayerPrefs.Save();

            num = PlayerPrefs.GetInt("NumberOfMovesOnGamePlay");
        }
    }
}
