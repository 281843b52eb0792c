/*
 * Handles taps on a play object: a hit on its own collider, while no popup blocks input, records
 * its tag, bumps the tap count FullAdLauncher watches, and calls OnDown on its ObjectTextScript
 * after a delay. It also builds and tears down a popup, with CheckPOPUPValidity on the main camera
 * as shared state.
 */
using UnityEngine;

public class TextPopUp : MonoBehaviour
{
	public string actionName;
	public GameObject prefabPopUp;
	private  GameObject prefabPopUpObj;
	private int n;

	void Start ()
	{
	}

	void Update ()
	{
	}

	void OnMouseDown ()
	{
		//determine location of touch with respect to the game space
		Vector3 touchPos = Camera.main.ScreenToWorldPoint (Input.mousePosition);

		// Proceeds only if the single collider OverlapPoint reports at the touch is this object's,
		// so only one of several overlapping objects reacts.
		if (this.GetComponent<Collider2D> () == Physics2D.OverlapPoint (touchPos)) {
			if (GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<CheckPOPUPValidity> ().actionName != "popup") {
				GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<CheckPOPUPValidity> ().Tagname = this.gameObject.tag;
				this.gameObject.GetComponent<ObjectTextScript> ().TagName = this.gameObject.tag;

				FullAdLauncher fullAdLauncher = Camera.main.GetComponent<FullAdLauncher> ();
				
				// Counting pauses once FullAdLauncher has set isDisplayingPopup.
				if (fullAdLauncher.isDisplayingPopup == false) {
					// A stored 0 counts as 1 and n + 1 is saved: from 0, taps save 2, 3, 4, 5.
					n = PlayerPrefs.GetInt ("NumberOfMovesOnGamePlay") > 0 ? PlayerPrefs.GetInt ("NumberOfMovesOnGamePlay") : 1;
					fullAdLauncher.num = n;
					PlayerPrefs.SetInt ("NumberOfMovesOnGamePlay", (n + 1));
					PlayerPrefs.Save ();
				}
				this.gameObject.GetComponent<ObjectTextScript> ().Invoke ("OnDown", 0.18f);
			}
		}
	}

	private void DisplayPopUp ()
	{
		prefabPopUpObj = Instantiate (prefabPopUp) as GameObject;
		prefabPopUpObj.transform.position = Camera.main.ViewportToWorldPoint (new Vector3 (0.5f, 0.5f, 0.0f));
		prefabPopUpObj.transform.localScale = new Vector3 (1.8f, 1.8f, 0.0f);
		// Appears at viewport centre at 1.8 scale, then tweens to (0, 1.3, 0) in 0.1 s.
		LeanTween.move (prefabPopUpObj, new Vector3 (0, 1.3f, 0), 0.1f);

		GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<CheckPOPUPValidity> ().actionName = "popup1";
	}

	public void DestroyPopup ()
	{
		Debug.Log ("StartDestroy");
		GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<CheckPOPUPValidity> ().guiText.text = string.Empty; 
		// Slides the object tagged Textpopup to the bottom centre over 0.5 s; only when that
		// finishes is prefabPopUpObj destroyed and actionName reset to "popup1".
		LeanTween.move (GameObject.FindGameObjectWithTag ("Textpopup"), Camera.main.ViewportToWorldPoint (new Vector3 (0.5f, 0.0f, 0.0f)), 0.5f).setOnComplete (() => {
			Destroy (prefabPopUpObj);
			GameObject.FindGameObjectWithTag ("MainCamera").GetComponent<CheckPOPUPValidity> ().actionName = "popup1";
		});
	}
}
