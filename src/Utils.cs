using UnityEngine;

public class Utils
{
	/// <summary>
	/// Maps x from an 800-wide design screen to real pixels. For example, 400 on a 1280-wide screen
	/// gives 640.
	/// </summary>
	public static float getX(float valX)
	{
		float valArcPercent = (valX*(100))/800;
		return (valArcPercent/100)*Screen.width;
	}
	
	/// <summary>
	/// Maps y from a 480-high design screen. For example, 240 on a 720-high screen gives 360.
	/// </summary>
	public static float getY(float valY)
	{
		float valArcPercent = (valY*(100))/480;
		return (valArcPercent/100)*Screen.height;
	}
	
	public bool isBackKeyPressed()
	{
		if(Input.GetKeyDown(KeyCode.Escape)){
			return true;
		}
		else
			return false;
	}
	
	//Gets X from 'percent' of width of Screen.
	public static float percX(float valX)
	{
		float valArcPercent = (valX * (100)) / 800;
		return (valArcPercent / 100) * Screen.width;
	}
	
	//Gets Y from 'percent' of Height of Screen.
	public static float percY(float valY)
	{
		float valArcPercent = (valY * (100)) / 480;
		return (valArcPercent / 100) * Screen.height;
	}
	
	public static Vector3 getVector3(Vector3 vect){
		// Rescales x from an 800x480 design to the current aspect. For example, 800 at 1920x1080
		// gives 480 * 1.78 = 853.
		vect.x = ((vect.x*480)/800)*Screen.width/Screen.height;
		return vect;
	}
	
	/// <summary>
	/// Refits x scale and x position from a 960x640 layout to the current aspect; y and z are kept.
	/// For example, scale 1.5 at 1920x1080 gives 1.0 * 1.78 = 1.78.
	/// </summary>
	public static void makeMultiresObject(Transform obj){
		float locX = obj.localScale.x;
		
		float newX = (locX*640)/960;
		
		float newXX = newX*Screen.width/Screen.height;
		
		obj.localScale = new Vector3(newXX,obj.localScale.y,obj.localScale.z);
		
		float locxPos = obj.localPosition.x;
		float newxxpos = (locxPos*640)/960;
		float newxxpos1 = newxxpos*Screen.width/Screen.height;
		
		obj.localPosition= new Vector3(newxxpos1,obj.localPosition.y,obj.localPosition.z);
		
		
	}
	//Use these methods to get Width of the OBJECT after getting Orthographic for high resolution too...
	
	public static float getMultiObjectX(Transform obj){
		float locX = obj.localScale.x;
		float newX = (locX*640)/960;
		float newXX = newX*Screen.width/Screen.height;
		return newXX;
	}
	
	public static float getMultiObjectY(Transform obj){
		float locY = obj.localScale.y;
		float newY = (locY*960)/640;
		float newYY = newY*Screen.width/Screen.height;
		return newYY;
	}
	
	//use this method when dont want to use the localScale but just want to change the position
	public static float getMultiObjPosX(float x){
		float newX = (x*640)/960;
		float newXX = newX*Screen.width/Screen.height;
		return newXX;
	}

	public static bool isInternetConnected()
	{
		// Only reports that a network route exists, not that any server answers.
		return ((Application.internetReachability != NetworkReachability.NotReachable));
	}
}
