using UnityEngine;

// On a quest to support multiple resolutions I found 
// great instruction at:
// http://blogs.unity3d.com/2013/05/28/whats-your-resolution/

// This script is attached to the children objects that 
// need to intelligently scale their size differently.

// This script takes the aspect ratio and figures out
// what the pixel inset should be and how large the icon 
// obj could be

// Note that by not specifying a size and only the inset
// the icon didn't scale.

public class MultiresolutionObject : MonoBehaviour {
	
	private GUITexture texture;
	
	void Start () {
		texture = transform.GetComponent<GUITexture>();
		
		texture.pixelInset = new Rect (
			Utils.getX (texture.pixelInset.x ),
			Utils.getY (texture.pixelInset.y ),
			Utils.getX (texture.pixelInset.width),
			Utils.getY (texture.pixelInset.height));

	}
}
