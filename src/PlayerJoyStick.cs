/*
 * Turns a GUITexture into an on-screen touch joystick that steers the player through its
 * CharacterController. Each frame, Update first serves jump and attack requests: the once and
 * once_ani flags, set by public UI hooks or by Space, start their coroutines. Then, unless
 * StaticVariables.game_Pause is set, it captures the first touch that hits the texture and follows
 * that finger by fingerId. While the finger stays in the left quarter of the screen, Update moves
 * the knob and turns and moves the player. IsAttack freezes steering during the timed jump and
 * attack windows. Lifting every finger, or leaving that area, recentres the knob and plays idle.
 */
using UnityEngine;
using System.Collections;

public class PlayerJoyStick : MonoBehaviour {
	public Transform player;
	CharacterController controller;
	public GameObject MainCamera;
	bool isMovingBackWard;
	public string jumpAnimation;
	/// <summary>
	/// The knob's resting point in normalised screen units; touch positions are divided by the
	/// screen size before being compared with it.
	/// </summary>
	Vector3 joystickOrigionalpos;
	Vector3 joyDelta;
	public GameObject waterfall;
	
	Transform joyTrans;
	public bool isJoyStickTouched;
	float distanceSpeed;
	string[] AnimationClipsIdle;
	string[] AnimationClipsWalk;
	AudioScript mAudioScript;
	public bool isWallAppear;
	float speed=1;
	public float playerSpeed=0.5f;
	public float maxJoyDelta=0.05f;
	/// <summary>
	/// Touch indices can change between frames, so this index is looked up again from fingerId on
	/// every frame.
	/// </summary>
	int touchToWatch=-1;
	int fingerId=-1;
	int animIndex=2;
	bool isJumping;
	bool once;
	string previous_State_ani=null;
	bool isAttacking;
	bool once_ani;
	/// <summary>
	/// While true, moveJoyStick and Update skip steering; Pause and PauseForAttack set it and their
	/// coroutines clear it.
	/// </summary>
	bool IsAttack;
	public GameObject AttackButton;
	public GameObject water_splash;
	public GameObject AttackShark;
	public GameObject AttackShark_back;
	public GameObject shark_backgrd;
	void Start () {
		jumpAnimation="jump";
		joyTrans=transform;
		joystickOrigionalpos=transform.position;
		controller=player.gameObject.GetComponent<CharacterController>();
		AnimationClipsIdle=new string[]{"idle","idle","idle"};
		AnimationClipsWalk=new string[]{"Swim","Swim","Swim"};
		mAudioScript=GameObject.Find("HudCamera").GetComponent<AudioScript>();
		controller=player.GetComponent<CharacterController>();

	}
	/// <summary>
	/// Update clears once just before starting this, so the body runs. It plays the jump, blocks
	/// steering, and after 0.5 s shows the splash and moves the player. After one more clip length
	/// it re-enables the attack button and goes back to the last recorded clip.
	/// </summary>
	IEnumerator call_jump_animation()
	{

		if(!once)
		{
			isJumping=true;
			player.animation.Play(jumpAnimation);
			Pause();
			yield return new WaitForSeconds(0.5f);

			water_splash.SetActive(true);
			StartCoroutine(Splash_on_of());
			// The one-unit lift is then overridden on y by the fixed height -28.07 set just below.
			player.GetComponent<CharacterController>().transform.localPosition=new Vector3(player.position.x,player.position.y+1,player.position.z);
			Vector3 tmpPos=player.position;
			tmpPos.y=-28.07f;
			player.position=tmpPos;
			yield return new WaitForSeconds(player.animation[jumpAnimation].length);
			AttackButton.GetComponent<UnityEngine.UI.Button>().interactable=true;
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
	}
	IEnumerator Splash_on_of()
	{
		yield return new WaitForSeconds(1.5f);
		water_splash.SetActive(false);
	}
	IEnumerator call_attack_animation()
	{
		isJoyStickTouched=false;
		isAttacking=true;
		waterfall.SetActive(false);
		// Requires a clip named "Attack" on the player's Animation component, or the length lookup
		// fails.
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
	public void isJumping_call_anim()
	{
		once=true;
		
	}

	IEnumerator Wait_For_jump()
	{
		yield return new WaitForSeconds(player.animation[jumpAnimation].length);
		
		isJoyStickTouched=true;
		once=false;
	}

	public void pointerup()
	{
		once=false;
		AttackButton.GetComponent<UnityEngine.UI.Button>().interactable=false;
	}

	void Update () {
		if(Input.GetKey (KeyCode.Space ))
		{
			isJumping_call_anim ();
		}
		
		if(once)
		{
			once =false;
			StartCoroutine(call_jump_animation());
		}

		if(once_ani)
		{
			once_ani=false;
			StartCoroutine(call_attack_animation());
		}

		if(!StaticVariables.game_Pause)
		{

			// A new touch is searched for only while none is captured; the first touch over the
			// texture wins.
			if(Input.touchCount>0 && !isJoyStickTouched)
			{
				for(int i=0;i<Input.touchCount;i++)
				{
					if(guiTexture!=null)
					{
						if(guiTexture.HitTest(Input.GetTouch(i).position))
						{

							isJoyStickTouched=true;
							StaticVariables.isTouchPressed=true;
							touchToWatch=i;
							fingerId=Input.GetTouch(i).fingerId;
							break;
						}
					}
				}
			}
			else if(Input.touchCount==0 && isJoyStickTouched)
			{
				
				isJoyStickTouched=false;
				StaticVariables.isTouchPressed=false;
				joyTrans.position=joystickOrigionalpos;
				touchToWatch=-1;
				runIdleAnim();
			}
			
			
			if(isJoyStickTouched)
			{
				// Runs every frame while held, and AudioSource.Play restarts the clip each time.
				GameObject.Find("SWIM").GetComponent<AudioSource>().Play();
				if(Input.touchCount >0)
				{
					touchToWatch=-1;
					for(int i=0;i<Input.touchCount;i++)
					{
						if(Input.GetTouch(i).fingerId==fingerId)
						{
							touchToWatch=i;
						}
					}
					// Screen.width/4 is integer division, e.g. 1280 gives a 320-pixel strip; a
					// touch outside it, or a lost finger, drops the joystick.
					if(touchToWatch>=0 && Input.GetTouch(touchToWatch).position.x<Screen.width/4 )  
					{
						if(!IsAttack)
						{
							joyTrans.position=moveJoyStick();
							moveWhaleWithRotation();
						}
					}
					else
					{
						isJoyStickTouched=false;
						joyTrans.position=joystickOrigionalpos;
						
						runIdleAnim();
					}
				}
			}
		}
	}
	
	Vector3 moveJoyStick()
	{
		// Worked example with the knob resting at (0.1, 0.15): a touch at 20% width and 15% height
		// gives an offset of (0.1, 0), clamped to 0.05. The new knob position is then (0.15,
		// 0.15), joyDelta is (0, 0, 0.05) and distanceSpeed is 0.05, which gives speed 5 and Swim
		// slot 0.
		float x_mousePos=Input.GetTouch(touchToWatch).position.x/Screen.width;
		float y_mousePos=Input.GetTouch(touchToWatch).position.y/Screen.height;
		Vector3 updatedPos=Vector3.ClampMagnitude( new Vector3(x_mousePos-joystickOrigionalpos.x,y_mousePos-joystickOrigionalpos.y,0),maxJoyDelta)+joystickOrigionalpos;
		joyDelta=new Vector3( -1*(updatedPos.y-joystickOrigionalpos.y),0,updatedPos.x-joystickOrigionalpos.x);
		distanceSpeed=Vector3.Distance(updatedPos,joystickOrigionalpos);	
		if(!IsAttack)
		{
			// Uses the knob's position from the previous frame, so a knob below 0.11 forces the
			// slow speed 3 whatever the distance.
			if(joyTrans.position.y<.11)
			{
				isMovingBackWard=true;
			}
			else 
				isMovingBackWard=false;
			if(distanceSpeed<.04 || isMovingBackWard)
			{
				speed=3;
				
				runWalkAnim(2);
			}
			else if(distanceSpeed >=.04 && distanceSpeed <=.07 )
			{
				speed=5;
				
				runWalkAnim(0);
			}
			else if(distanceSpeed >.07 )
			{
				speed=5;
				runWalkAnim(1);
			}

		}

		return updatedPos;
	}
	
	public void runIdleAnim()
	{
		// animIndex starts at 2 and wraps to 1, so successive calls use slots 2, 1, 2, 1 and never
		// slot 0.
		previous_State_ani=AnimationClipsIdle[animIndex];
		player.animation.Play(AnimationClipsIdle[animIndex]);
		animIndex++;
		if(animIndex>2)
		{
			animIndex=1;
		}
	}
	
	public void runWalkAnim(int animIndexX)
	{
		previous_State_ani=AnimationClipsWalk[animIndexX];
		player.animation.Play(AnimationClipsWalk[animIndexX]);
		
	}

	public void moveWhaleWithRotation()
	{
		// Turns by joyDelta.z*speed*4 degrees per frame, not scaled by time; the example above
		// gives 0.05*5*4 = 1 degree.
		player.Rotate(player.up*joyDelta.z*speed*4);

		// joyDelta.x is minus the vertical offset, so pushing up 0.05 with playerSpeed 0.5 and
		// speed 5 gives forward*0.05*0.5*5*8 = 1 unit per second.
		controller.Move((player.forward * joyDelta.x - player.right * joyDelta.z)*playerSpeed* Time.deltaTime*-1*speed*8);
		
	}
	
	public void Pause()
	{
		IsAttack=true;

		StartCoroutine(PauseForAMovement());
	}
	
	IEnumerator PauseForAMovement()
	{
		yield return new WaitForSeconds(player.animation[jumpAnimation].length);
		IsAttack=false;

	}


	/// <summary>
	/// Places AttackShark at the player's position and rotation and swaps the background objects;
	/// Enable_Shark4 swaps them back after 1.5 s and releases IsAttack.
	/// </summary>
	public void PauseForAttack()
	{ 
		IsAttack=true;
		AttackShark.transform.position=new Vector3(player.position.x,player.position.y,player.position.z);
		AttackShark.transform.eulerAngles=new Vector3(player.eulerAngles.x,player.eulerAngles.y,player.eulerAngles.z);
		shark_backgrd.SetActive(false);
		AttackShark_back.SetActive(true);
		AttackShark.SetActive(true);
		StartCoroutine(Enable_Shark4());
	}
	IEnumerator Enable_Shark4()
	{
		yield return new WaitForSeconds(1.5f);
		AttackShark_back.SetActive(false);
		shark_backgrd.SetActive(true);
		waterfall.SetActive(false);
		IsAttack=false;

	}
	
}
