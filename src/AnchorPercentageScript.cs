/*
 * Places the object at a position given as percentages of the screen's width and height, once on
 * Start. An axis is applied only when its mode is AnchorPercentageDefined; if only one axis is
 * defined, the other keeps its current screen coordinate. Each position is turned from screen
 * pixels into world space through the main camera, at depth 1.
 */
using UnityEngine;

public class AnchorPercentageScript : MonoBehaviour
{
	public enum AnchorPercentageMode {
		AnchorPercentageUnDefined,
		AnchorPercentageDefined
	}

	public float XPercentage;
	public float YPercentage;
	public AnchorPercentageMode XAnchorMode;
	public AnchorPercentageMode YAnchorMode;

	// Use this for initialization
	void Start ()
	{
		// Both axes defined wins first, then X alone, then Y alone; if neither is defined the
		// object is left where it is.
		if (XAnchorMode == AnchorPercentageMode.AnchorPercentageDefined &&
			YAnchorMode == AnchorPercentageMode.AnchorPercentageDefined) {
			setPosition (XPercentage, YPercentage);
		}

		else if (XAnchorMode == AnchorPercentageMode.AnchorPercentageDefined) {
			setXPosition (XPercentage);
		}

		else if (YAnchorMode == AnchorPercentageMode.AnchorPercentageDefined) {
			setYPosition (YPercentage);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{

	}
	
	void setXPosition (float percentage)
	{
		XPercentage = percentage;
		int width = Screen.width;
		// Example: 25 percent on an 800-pixel-wide screen gives x = 200 pixels, while y is read
		// back from the current position so it stays put; the z of 1.0 is the distance from the
		// camera used by ScreenToWorldPoint.
		Vector3 position = new Vector3 (percentage/100.0f*width, Camera.main.WorldToScreenPoint (this.transform.position).y, 1.0f);
		this.transform.position = Camera.main.ScreenToWorldPoint (position);
	}

	void setYPosition (float percentage)
	{
		YPercentage = percentage;
		int height = Screen.height;
		Vector3 position = new Vector3 (Camera.main.WorldToScreenPoint (this.transform.position).x, percentage/100.0f*height, 1.0f);
		this.transform.position = Camera.main.ScreenToWorldPoint (position);
	}

	public void setPosition (float xPercentage, float yPercentage)
	{
		XPercentage = xPercentage;
		YPercentage = yPercentage;

		int width = Screen.width;
		int height = Screen.height;
		
		// Percentages count from the bottom-left corner of the screen, so 50, 50 is the center and
		// values above 100 land off-screen.
		Vector3 position = new Vector3 (xPercentage/100.0f*width, yPercentage/100.0f*height, 1.0f);
		this.transform.position = Camera.main.ScreenToWorldPoint (position);
	}

}
