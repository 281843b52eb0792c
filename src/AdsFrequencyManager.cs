using UnityEngine;
/// <summary>
/// Ads frequency manager.
/// </summary>
public class AdsFrequencyManager : MonoBehaviour
{
	/// <summary>
	/// Unity calls this when the application is paused or resumed.
	/// </summary>
	void OnApplicationPause()
	{
	}

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
