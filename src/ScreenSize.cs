/*
 * Shrinks the camera's viewport once at start so the game shows at 4:3, centring it with bars on
 * the spare sides.
 */
using UnityEngine;

public class ScreenSize : MonoBehaviour {

	void Start () {
	SizeMenu();
	}
 
 	void SizeMenu() {
 	
    float targetaspect = 4.0f / 3.0f;

      // determine the game window's current aspect ratio
    float windowaspect = (float)Screen.width / (float)Screen.height;

      // current viewport height should be scaled by this amount
    float scaleheight = windowaspect / targetaspect;

      // obtain camera component so we can modify its viewport
    Camera camera = GetComponent<Camera>();

      // if scaled height is less than current height, add letterbox
    if (scaleheight < 1.0f) {
        // Letterbox branch, for screens narrower than 4:3. A 3:4 portrait screen gives scaleheight
        // 0.5625, a height of 0.5625 and y = 0.21875.
        Rect rect = camera.rect;

        rect.width = 1.0f;
        rect.height = scaleheight;
        rect.x = 0;
        rect.y = (1.0f - scaleheight) / 2.0f;
        
        camera.rect = rect;
    }
    else // add pillarbox
    {
        // Pillarbox branch. A 16:9 screen gives scaleheight ≈ 1.333, so the width is 0.75 and x =
        // 0.125.
        float scalewidth = 1.0f / scaleheight;

        Rect rect = camera.rect;

        rect.width = scalewidth;
        rect.height = 1.0f;
        rect.x = (1.0f - scalewidth) / 2.0f;
        rect.y = 0;

        camera.rect = rect;
    }
	
	}
	

}
