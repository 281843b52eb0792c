/*
 * Once, at the end of the first frame after Start, scales the sprite to span the main camera's
 * orthographic view horizontally, vertically or both. A fixed offset is added to each computed
 * scale factor. Axes that are not selected keep their current scale, and z is always kept.
 */
using UnityEngine;
using System.Collections;

public class SpriteStretch : MonoBehaviour {

	public enum Stretch {
		Horizontal,
		Vertical,
		Both
	}
	public Stretch stretchDirection;
	public Vector2 offset = new Vector2(0.0f, 0.0f);
	
	private SpriteRenderer sprite;
	private Transform _thisTransform;

	void Start () {
		_thisTransform = transform;
		sprite = GetComponent<SpriteRenderer>();
		// The coroutine is started by its name string, so renaming stretch would stop it from
		// running.
		StartCoroutine("stretch");
	}

	IEnumerator stretch() {
		//Wait for next frame and Unity has loaded everything in
		yield return new WaitForEndOfFrame();

		scale();
	}

	void scale() {
		float worldScreenHeight = Camera.main.orthographicSize*2;
		float worldScreenWidth = worldScreenHeight/Screen.height * Screen.width;
		
		//Scale the width
		float x = worldScreenWidth / sprite.sprite.bounds.size.x;
		// The offset adds to the scale factor, not to a size: with a view 10 units wide and a
		// 2-unit sprite, x = 5, and an offset.x of 0.5 makes it 5.5.
		x += offset.x;
	
		//Scale the height
		float y = worldScreenHeight / sprite.sprite.bounds.size.y;
		y += offset.y;
		
		switch(stretchDirection)
		{
		case Stretch.Horizontal:
				_thisTransform.localScale = new Vector3(x, _thisTransform.localScale.y, _thisTransform.localScale.z);
			break;
		case Stretch.Vertical:
				_thisTransform.localScale = new Vector3(_thisTransform.localScale.x, y, _thisTransform.localScale.z);
			break;
		case Stretch.Both:
				_thisTransform.localScale = new Vector3(x, y, _thisTransform.localScale.z);
			break;
		default:
			break;
		}

	}
}
