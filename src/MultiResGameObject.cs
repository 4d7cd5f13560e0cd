using UnityEngine;

// Use this script to scale any gameobject as necessary for
// multiple resolution support.  This script works best when the 
// child object being scaled is either at 0,0 or testing for
// multiple resolution is centered around the middle of the 
// screen.
//
// Please see MultiresolutionObject script if you are using a ortho
// camera and 2d sprites and don't want to deal with scaling but rather
// have something automatically scale to fit the screen.

public class MultiResGameObject : MonoBehaviour 
{
	public bool MultiresPosition = true;
	public bool MultiresScale = true;

	void Start () 
	{
		float ww = Screen.width;
		float wh = Screen.height;

		float origScaleX = transform.localScale.x;

		// Scaling for OldMonitor
		float scale_480x800 = origScaleX * 480f/800f * ww/wh;
		if (MultiresScale)
		transform.localScale = new Vector3(scale_480x800, 
		                                   transform.localScale.y, 
		                                   transform.localScale.z);

		if (MultiresPosition)
		{
		// re calc position
		float newXPos = transform.localPosition.x * 480f/800f * ww/wh;
			transform.localPosition = new Vector3(newXPos, 
		                                      transform.localPosition.y, 
		                                      transform.localPosition.z);
		}
	}
}
