/*
 * Runs the same joystick steering with two inputs: touch on Android and iPhone, and the mouse
 * elsewhere. On mobile, every frame recaptures the first touch over the texture and releases it
 * when that finger's Ended phase arrives. Elsewhere, a mouse press on the texture captures the
 * joystick and releasing the button lets it go. Steering continues only while Input.mousePosition
 * is in the left quarter of the screen. A jump starts at once through isJumping_call_anim, while
 * an attack is deferred through once_ani. isJumping and isAttacking suppress touch capture and
 * animation changes.
 */
using UnityEngine;
using System.Collections;

public class PlayerJoyStickMouse : MonoBehaviour {
	public Transform player;
	CharacterController controller;
	public bool isMovingBackWard;
	public GameObject playerObj;
	public GameObject MainCamera;
	Vector3 joystickOrigionalpos;
	Vector3 joyDelta;
	
	Transform joyTrans;
	public bool isJoyStickTouched;
	float distanceSpeed;
	public string[] AnimationClipsIdle;
	public string[] AnimationClipsWalk;
	public string jumpAnimation;
	Vector3 TouchPosition;
	float speed=1;
	public float playerSpeed=0.5f;
	public float maxJoyDelta=0.05f;
	int fingerId;
	public int animIndex=1;
	AudioScript mAudioScript;
	bool isJumping;
	bool once;
	bool isAttacking;
	bool once_ani;
	string previous_State_ani=null;
	
	// Use this for initialization
	void Start () {
		joyTrans=transform;
		joystickOrigionalpos=transform.position;
		controller=player.gameObject.GetComponent<CharacterController>();
		AnimationClipsIdle=new string[]{"idle","idle","idle"};
		AnimationClipsWalk=new string[]{"Swim","Swim","Swim"};
		jumpAnimation="jump";
		mAudioScript=GameObject.Find("HudCamera").GetComponent<AudioScript>();
		controller=player.GetComponent<CharacterController>();
		
	}


	
	/// <summary>
	/// Holding Space calls this every frame because GetKey reports a held key. Both started
	/// Wait_For_jump timers fire after the clip length and restore the capture state and the
	/// previous clip.
	/// </summary>
	public void isJumping_call_anim()
	{
		once=true;
		isJoyStickTouched=false;
		isJumping=true;
		player.animation.Play(jumpAnimation);
		StartCoroutine ( Wait_For_jump ());
		player.GetComponent<CharacterController>().transform.localPosition=new Vector3(player.position.x,player.position.y+0.67f,player.position.z);
		StartCoroutine ( Wait_For_jump ());
	}

	IEnumerator Wait_For_jump()
	{
		yield return new WaitForSeconds(player.animation[jumpAnimation].length);
	
		// Restores capture from the shared flag, which this class sets only on the mouse path.
		isJoyStickTouched=StaticVariables.isTouchPressed;
		once=false;
		if(previous_State_ani!=null)
		{
			player.animation.Play(previous_State_ani);
		}
		else
		{
			player.animation.Play(AnimationClipsIdle[2]);
		}
		isJumping=false;
	}

	public void pointerup()
	{
		once=false;
	}

	IEnumerator call_jump_animation()
	{
		isJoyStickTouched=false;
		isJumping=true;
		player.animation.Play(jumpAnimation);
		
		yield return new WaitForSeconds(player.animation[jumpAnimation].length);
		
		player.GetComponent<CharacterController>().transform.localPosition=new Vector3(player.position.x,player.position.y+0.67f,player.position.z);
		
		yield return new WaitForSeconds(player.animation[jumpAnimation].length);
		if(previous_State_ani!=null)
		{
			player.animation.Play(previous_State_ani);
		}
		else
		{
			player.animation.Play(AnimationClipsIdle[2]);
		}
		isJumping=false;
	}
	
	IEnumerator call_attack_animation()
	{
		isJoyStickTouched=false;
		isAttacking=true;
		
		yield return new WaitForSeconds(player.animation["Attack"].length);
		
		if(previous_State_ani!=null)
		{
			player.animation.Play(previous_State_ani);
		}
		else
		{
			player.animation.Play(AnimationClipsIdle[2]);
		}
		isAttacking=false;
	}

	public void isAttacking_call_anim()
	{
		once_ani=true;
	}
	
	void Update () {
		
		if(Input.GetKey (KeyCode.Space ))
		{
			isJumping_call_anim ();
		}

		if(Input.GetKey (KeyCode.D))
		{
			isAttacking_call_anim();
		}



		
		if(once_ani)
		{
			once_ani=false;
			StartCoroutine(call_attack_animation());
		}
		// While a jump or attack runs, the mobile path is skipped and the mouse branch below runs
		// instead, even on a phone.
		if((Application.platform==RuntimePlatform.Android ||Application.platform==RuntimePlatform.IPhonePlayer)&&!isJumping && !isAttacking)
		{
			// Cleared every frame, so on touch devices the capture lasts only while a touch is
			// over the texture.
			isJoyStickTouched=false;
			
			for(int i=0;i<Input.touchCount;i++)
			{
				if(guiTexture!=null)
				{
					if(guiTexture.HitTest(Input.GetTouch(i).position) && !isJoyStickTouched)
					{	
						// Records the position only in the frame of the hit, and moveJoyStick
						// reads this stored value on mobile.
						TouchPosition=Input.GetTouch(i).position;
						isJoyStickTouched=true;
						fingerId=Input.GetTouch(i).fingerId;
						
					}
				}
				if(Input.GetTouch(i).phase==TouchPhase.Ended)
				{
					if(Input.GetTouch(i).fingerId==fingerId)
					{	
						isJoyStickTouched=false;
						joyTrans.position=joystickOrigionalpos;
						fingerId=-1;
						runIdleAnim();
						
					}
				}
			}
		}
		else
		{
			if(Input.GetMouseButtonDown(0))
			{
				if(guiTexture!=null)
				{
					
					if(guiTexture.HitTest(Input.mousePosition))
					{
						isJoyStickTouched=true;
						StaticVariables.isTouchPressed=true;
					}
				}
			}
			else if(Input.GetMouseButtonUp(0))
			{
				isJoyStickTouched=false;
				joyTrans.position=joystickOrigionalpos;
				StaticVariables.isTouchPressed=false;
				runIdleAnim();
			}
		}
		
		if(isJoyStickTouched)
		{
			
			
			if(Input.mousePosition.x<Screen.width/4 )
			{
				joyTrans.position=moveJoyStick();
				moveWhaleWithRotation();
			}
			else
			{
				isJoyStickTouched=false;
				joyTrans.position=joystickOrigionalpos;
				runIdleAnim();
			}
		}
	}
	
	Vector3 moveJoyStick()
	{
		float x_mousePos=Input.mousePosition.x/Screen.width;
		float y_mousePos=Input.mousePosition.y/Screen.height;
		if(Application.platform==RuntimePlatform.Android ||Application.platform==RuntimePlatform.IPhonePlayer)
		{
			x_mousePos=TouchPosition.x/Screen.width;
			y_mousePos=TouchPosition.y/Screen.height;
		}
		Vector3 updatedPos=Vector3.ClampMagnitude( new Vector3(x_mousePos-joystickOrigionalpos.x,y_mousePos-joystickOrigionalpos.y,0),maxJoyDelta)+joystickOrigionalpos;
		joyDelta=new Vector3( -1*(updatedPos.y-joystickOrigionalpos.y),0,updatedPos.x-joystickOrigionalpos.x);
		distanceSpeed=Vector3.Distance(updatedPos,joystickOrigionalpos);	
		
		if(joyTrans.position.y<.11)
		{
			isMovingBackWard=true;
		}
		else 
			isMovingBackWard=false;
		// Speeds here are 2 and 4. SWIM is restarted both here and again in runWalkAnim.
		if(distanceSpeed<.04 || isMovingBackWard)
		{
			speed=2;
			GameObject.Find("SWIM").GetComponent<AudioSource>().Play();
			runWalkAnim(2);
		}
		else if(distanceSpeed >=.04 && distanceSpeed <=.07 )
		{
		    speed=4;
			GameObject.Find("SWIM").GetComponent<AudioSource>().Play();
			runWalkAnim(0);
		}
		else if(distanceSpeed >.07 )
		{
		    speed=4;
			GameObject.Find("SWIM").GetComponent<AudioSource>().Play();
			runWalkAnim(1);
		}
	
		return updatedPos;
	}
	
	public void runIdleAnim()
	{
		// Recorded even during a jump or attack, so Wait_For_jump resumes idle if the joystick was
		// released meanwhile. The index cycles 1, 2, 1, 2.
		previous_State_ani=AnimationClipsIdle[animIndex];
		if(!isJumping && !isAttacking)
		{
			player.animation.Play(AnimationClipsIdle[animIndex]);
		}
		animIndex++;
		if(animIndex>2)
		{
			animIndex=1;
		}
	}
	
	public void runWalkAnim(int animIndexX)
	{
		// Records the slot at animIndex instead of the argument; because Start fills every slot
		// with "Swim", the recorded name matches the clip played.
		previous_State_ani=AnimationClipsWalk[animIndex];
		if(!isJumping && !isAttacking)
		{
			GameObject.Find("SWIM").GetComponent<AudioSource>().Play();
			player.animation.Play(AnimationClipsWalk[animIndexX]);
		}
		
	}
	
	public void moveWhaleWithRotation()
	{
		// Turns by joyDelta.z*speed*2 degrees per frame, e.g. 0.05*4*2 = 0.4 degrees.
		player.Rotate(player.up*joyDelta.z*speed*2);
		
		// Moving backward ignores speed and backs up at 7 units per second. Otherwise the player
		// moves forward at playerSpeed*speed, e.g. 0.5*4 = 2 units per second, and
		// TransformDirection turns local forward into world space.
		if(isMovingBackWard)
		{
			controller.Move(player.TransformDirection(Vector3.forward * Time.deltaTime * 7f * -1f));
		}
		else
		{
			controller.Move(player.TransformDirection(Vector3.forward * Time.deltaTime * playerSpeed *speed));
		}
		
	}
	
}
