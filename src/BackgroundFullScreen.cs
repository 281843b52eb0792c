/*
 * Every frame, stretches the sprite to fill the main camera's orthographic view, scaling width and
 * height separately, so the aspect ratio is not kept.
 */
using UnityEngine;
 
public class BackgroundFullScreen : MonoBehaviour 
{
	
    void Start() 
    {

    }
 
    void Update() 
    {
    	
		SpriteRenderer sprite = GetComponent <SpriteRenderer> ();
		if (sprite == null) {
			return;
		}

        transform.localScale = new Vector3(1,1,1);
        
        float width = sprite.sprite.bounds.size.x;
        float height = sprite.sprite.bounds.size.y;
                 
        // Example: orthographic size 5 gives a view 10 units tall; at 1920×1080 it is 10/1080*1920
        // ≈ 17.78 units wide, so a 4-unit-wide sprite gets an x scale of about 4.44.
        float worldScreenHeight = Camera.main.orthographicSize * 2.0f;
        float worldScreenWidth = (worldScreenHeight / Screen.height) * Screen.width;
        
        Vector3 scale;

        scale = transform.localScale;
        scale.x = worldScreenWidth / width;
        transform.localScale = scale;
        
        scale = transform.localScale;
        scale.y = worldScreenHeight / height;
        transform.localScale = scale;
    }
}
