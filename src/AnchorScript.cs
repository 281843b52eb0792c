/*
 * Snaps the object to a screen edge or to the center along each axis on Start, and Anchor can be
 * called again later. Anchor picks a viewport point (0, 0.5 or 1 per axis) and converts it to
 * world space through the main camera. It then shifts the point inward by half the renderer's
 * bounds so the whole object stays on screen. An axis set to None keeps its current coordinate.
 */
using UnityEngine;

public class AnchorScript : MonoBehaviour
{
	public enum XAnchorLocations {
		Left,
		Center,
		Right,
		None
	}

	public enum YAnchorLocations {
		Top,
		Center,
		Bottom,
		None
	}

	public XAnchorLocations xAnchorLocation;
	public YAnchorLocations yAnchorLocation;

	// Use this for initialization
	void Start ()
	{
		Anchor ();
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void Anchor ()
	{
		// An axis set to None leaves its component at 0 here; that value is thrown away when the
		// position is written.
		Vector3 xy = new Vector3 ();
		if (xAnchorLocation == XAnchorLocations.Left) {
			xy.x = 0.0f;
		} else if (xAnchorLocation == XAnchorLocations.Center) {
			xy.x = 0.5f;
		} else if (xAnchorLocation == XAnchorLocations.Right) {
			xy.x = 1.0f;}
		
		if (yAnchorLocation == YAnchorLocations.Bottom) {
			xy.y = 0.0f;
		} else if (yAnchorLocation == YAnchorLocations.Center) {
			xy.y = 0.5f;
		} else if (yAnchorLocation == YAnchorLocations.Top) {
			xy.y = 1.0f;}
		
		Vector3 position = Camera.main.ViewportToWorldPoint (xy);
		
		if (xAnchorLocation == XAnchorLocations.Left) {
			// Viewport x 0 is the left screen edge, so adding half the width moves the center in
			// until the object's left edge meets the screen edge.
			position.x += GetComponent<Renderer>().bounds.size.x / 2.0f;
		} else if (xAnchorLocation == XAnchorLocations.Right) {
			position.x -= GetComponent<Renderer>().bounds.size.x / 2.0f;}
		
		if (yAnchorLocation == YAnchorLocations.Bottom) {
			position.y += GetComponent<Renderer>().bounds.size.y / 2.0f;
		} else if (yAnchorLocation == YAnchorLocations.Top) {
			position.y -= GetComponent<Renderer>().bounds.size.y / 2.0f;}
		
		// z always comes from the current position, so the z produced by the camera conversion is
		// never used.
		transform.position = new Vector3 (
			xAnchorLocation != XAnchorLocations.None ? position.x : transform.position.x,
			yAnchorLocation != YAnchorLocations.None ? position.y : transform.position.y,
			transform.position.z);
	}
}
