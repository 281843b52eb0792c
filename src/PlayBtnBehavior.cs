using UnityEngine;

public class PlayBtnBehavior : MonoBehaviour {
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	/// <summary>
	/// The Home button goes to the splash screen; any other tag starts the game.
	/// </summary>
	void OnMouseDown()
	{
		if (gameObject.tag == "Home") {
			Application.LoadLevel ("SplashScene");
		} else {
			Application.LoadLevel ("GameScene");
		}
	}

}
