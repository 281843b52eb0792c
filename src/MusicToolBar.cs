using UnityEngine;

public class MusicToolBar : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	public void SendBroadCastMessage()
	{
		// Calls ResetMe on every component of this object and its children; with no receiver Unity
		// logs an error.
		this.gameObject.BroadcastMessage ("ResetMe");
	}
}
