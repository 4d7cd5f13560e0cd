/*
 * Moves the player vertically while an up or down button is held: the press handlers set a flag,
 * Update translates the player at 8 units per second between y -94.2 and -24.6 with the matching
 * animation, and the release handlers restore idle and re-enable the joystick.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoveUpdown : MonoBehaviour {

	public GameObject player;
	public bool isup;
	public bool isDown;
	public bool isjumpbutton;
	public bool once;
	public GameObject attackbutton;
	public GameObject bubbles;
	PlayerJoyStick joystick;
	public GameObject joystik;

	// Use this for initialization
	void Start () {
		joystick = joystik.GetComponent<PlayerJoyStick> ();
	}
	
	// Update is called once per frame
	void Update () {
		
		if (isup)
		{
			if(player.transform.position.y<-24.6f)
			{
				
				joystick.isJoyStickTouched=false;
				player.animation.Play("Up");
				player.transform.Translate(player.transform.up*8f*Time.deltaTime);
			}
					
		}
		if (isDown) 
		{
			if(player.transform.position.y>-94.2f)
			{
				once=true;
				joystick.isJoyStickTouched=false;
				player.animation.Play("Down");
				player.transform.Translate(-player.transform.up*8f*Time.deltaTime);
			}
					
		}
		// Any y not below -29 is above -47.75749, so bubbles show below -29 and hide otherwise.
		if(player.transform.position.y<-29f)
		{
			bubbles.SetActive(true);
		}
		else if(player.transform.position.y>-47.75749f)
		{
			bubbles.SetActive(false);
		}

	}

	public void IsMoveup()
	{
		isup = true;
	}
	public void IsMoveupstop()
	{
		isup = false;
		player.animation.Play("idle");
		joystick.isJoyStickTouched=true;
		
		
	}
	public void IsMoveDown()
	{
		isDown = true;
	}
	public void IsMoveDownStop()
	{
		isDown = false;
		player.animation.Play("idle");
		joystick.isJoyStickTouched=true;
		
	}
}
