/*
 * Casts a ray each frame along this object's up axis, up to Raycast_lenght units, and reacts when
 * the hit object's root is tagged "Shark". On a hit it shows Waterfall and turns the detection
 * material translucent red with its animation stopped. It also starts one DecreaseShark_Health
 * cycle, which damages healthbar or opens the level-fail dialog. A miss, or a hit on anything
 * else, restores green, resumes the animation and hides Waterfall.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class Detection_Script : MonoBehaviour {
	
	public GameObject detection;
	public Slider healthbar;
	public int Raycast_lenght;
	public GameObject Waterfall;
	/// <summary>
	/// Set when a damage cycle starts and cleared when it ends, so a shark held in the ray costs
	/// health once per two-second cycle rather than every frame; it also limits the gunfire sound
	/// to the start of each cycle.
	/// </summary>
	bool once;


	void Awake(){
		detection.renderer.material.color=Color.green;
	}
	
	void Update () {
		Debug.DrawRay(transform.position,transform.up*Raycast_lenght,Color.red);
		RaycastHit hit;
		if(Physics.Raycast(transform.position,transform.up,out hit,Raycast_lenght))
		{
			if(hit.transform.root.tag=="Shark")
			{
				print("tag.... "+hit.transform.root.tag);
				if(!once)
				{
					GameObject.Find("GunFire").GetComponent<AudioSource>().Play();
				}
				print("waterfall is activate !!!!");
				Waterfall.SetActive(true);
				// Runs on every frame of contact, so several of these timers can be pending; each
				// hides Waterfall 1.5 seconds after it began.
				StartCoroutine(Waterfall_on_of(1.5f));
			
				if(!once)
				{	once=true;
					StartCoroutine(DecreaseShark_Health(2f));

				}
				// Alpha 0.4 gives a translucent tint, with blue and green cleared so only red
				// shows.
				Color temp=detection.renderer.material.color;
				temp.a=0.4f;
				temp.b=0;
				temp.g=0;
				temp.r=255;
				
				detection.renderer.material.color =temp;
				detection.GetComponent<Animation>().enabled=false;
			}
			else if(hit.transform.root.tag!="Shark")
			{
				print("player not found");
				Waterfall.SetActive(false);
				detection.renderer.material.color=Color.green;
				detection.GetComponent<Animation>().enabled=true;
				
			}
		}
		else
		{
			print("player not found");
			Waterfall.SetActive(false);
			detection.renderer.material.color=Color.green;
			detection.GetComponent<Animation>().enabled=true;
		}
	}
	
	IEnumerator Waterfall_on_of(float delay)
	{
		yield return new WaitForSeconds(delay);
		Waterfall.SetActive(false);

	}
	IEnumerator DecreaseShark_Health(float delay)
	{

		yield return new WaitForSeconds(delay);
		
		// Damage applies only while the slider is above zero; a completed cycle that finds it at
		// zero or below asks for the fail dialog instead. For example, in Scene4 a value of 40
		// reaches 0 after two cycles and fails on the third; scenes not listed deduct nothing.
		if(healthbar.value>0)
		{
			if(Application.loadedLevelName=="Scene2")
			{
				healthbar.value=healthbar.value-10;
			}
			else if(Application.loadedLevelName=="Scene4")
			{
				healthbar.value=healthbar.value-20;
			}
			else if(Application.loadedLevelName=="Scene5")
			{
				healthbar.value=healthbar.value-30;
			}
			else if(Application.loadedLevelName=="Scene7")
			{
				healthbar.value=healthbar.value-40;
			}
			else if(Application.loadedLevelName=="Scene8")
			{
				healthbar.value=healthbar.value-50;
			}
		}
		else if(healthbar.value<=0)
		{
			GameObject.Find("Gameplay Script").GetComponent<GamePlay_Script>().level_fail_dailoug();
		}
		Waterfall.SetActive(false);
		// Reopens the gate so the next shark contact plays gunfire and starts a new cycle.
		once=false;
	}

	IEnumerator DisAbleWaterFall(float delay)
	{
		yield return new WaitForSeconds(delay);
	
		
	}


}
