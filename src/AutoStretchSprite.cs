using UnityEngine;
 
[RequireComponent(typeof(SpriteRenderer))]
public class AutoStretchSprite : MonoBehaviour 
{
	public bool KeepAspectRatio = true;
	public bool ExecuteOnUpdate = true;
	
    /// <summary>
    /// Start passes the inspector setting; the default of false applies only to calls without an
    /// argument.
    /// </summary>
    void Start() 
    {
		Resize (KeepAspectRatio);
    }
 
	/// <summary>
	/// Reapplied on the physics timestep so a change in screen size is followed.
	/// </summary>
	void FixedUpdate ()
	{
		if (ExecuteOnUpdate) {
			Resize (KeepAspectRatio);
		}
	}
	
	void Resize(bool keepAspect = false) 
	{
	    SpriteRenderer sprite = GetComponent<SpriteRenderer>();
	    transform.localScale = new Vector3(1,1,1);

	    float width = sprite.sprite.bounds.size.x;
	    float height = sprite.sprite.bounds.size.y;
	             
	    float worldScreenHeight = Camera.main.orthographicSize * 2.0f;
		// World height is twice the orthographic size, e.g. size 5 gives 10; at 1920x1080 the
		// width is 10/1080*1920 = 17.78.
		float worldScreenWidth = (worldScreenHeight / Screen.height) * Screen.width;
 
		Vector3 scale = new Vector3(1f,1f,1f);		
		
		if (keepAspect) {
			// The axis that needs the larger factor to reach the screen edge gives it to both, so
			// the sprite keeps its aspect and covers the screen.
			if (worldScreenWidth / width > worldScreenHeight / height) {
				scale.x = worldScreenWidth / width;
				scale.y = scale.x;
            } else {
				scale.y = worldScreenHeight / height;
				scale.x = scale.y;
            }
		} else {
			scale.x = worldScreenWidth / width;
			scale.y = worldScreenHeight / height;
		}
		transform.localScale = scale;
	}
}
