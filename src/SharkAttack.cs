/*
 * Reacts to objects entering this trigger by their tag. It hides the object found by the name
 * killer_whale:group, places a prepared replacement model (Shark2, Shark3, Shark4, AttackShark or
 * Diver_whale) at Shark's position and rotation, shows it, and hides the object that touched the
 * trigger. Coroutines started from the trigger hide each replacement after a fixed delay and show
 * SharkBackgrd again. The Shark3, Shark4 and Diver_whale coroutines may also add one to the
 * NoOf_Killed entry indexed by the saved object_no preference. The shared Addonce flag is set
 * after each increment and cleared when the coroutine ends.
 */
using System.Collections;
using UnityEngine;

public class SharkAttack : MonoBehaviour {

	public GameObject Shark;
	public GameObject Joystick;

	public GameObject Shark2;
	public GameObject Shark3;
	public GameObject Shark4;
	public GameObject AttackShark;

	private PlayerJoyStick joystick_Script;
	public GameObject boat2;
	public GameObject boat3;
	private Vector3 explosionPos;
	public GameObject SharkBackgrd;
	/// <summary>
	/// Found by object name in Awake, so an active object named Target_count_script with a
	/// NoOfKilled component must exist when this script wakes, or the lookup throws.
	/// </summary>
	private NoOfKilled killed ;
	public float radius = 15f;
	public float power = 10000f;

	private Rigidbody rb;

	/// <summary>
	/// Guards the kill-count increment within one coroutine run; each counting coroutine sets it
	/// after incrementing and resets it to false before it finishes.
	/// </summary>
	private bool Addonce = false;

	public GameObject waterfall;

	public GameObject Diver_whale;

	void Awake()
	{
		// Uses the legacy Animation component, so Shark needs a clip named Swim; that clip then
		// plays at 0.35 of its normal speed.
		Shark.animation["Swim"].speed =0.35f;
		killed = GameObject.Find("Target_count_script").GetComponent<NoOfKilled>();
	}

	void Start () {

		joystick_Script = Joystick.GetComponent<PlayerJoyStick>();
		rb = boat2.GetComponent<Rigidbody>();
		explosionPos =transform.position;
		
	}
	

	void Update () {
	}

	/// <summary>
	/// Tags are tested in order and only the first matching branch acts; a collider with any other
	/// tag is ignored.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if(other.transform.gameObject.tag =="Boat") {

			// Copying Shark's world position and Euler angles makes the replacement model appear
			// exactly where the shark was.
			Shark2.transform.position = new Vector3(Shark.transform.position.x,Shark.transform.position.y,Shark.transform.position.z);
			Shark2.transform.eulerAngles = new Vector3(Shark.transform.eulerAngles.x,Shark.transform.eulerAngles.y,Shark.transform.eulerAngles.z);
			// GameObject.Find returns only active objects, so killer_whale:group must still be
			// active here, otherwise the SetActive call fails.
			GameObject.Find("killer_whale:group").SetActive(false);

			GameObject.Find("Scream").GetComponent<AudioSource>().Play();
			Shark2.SetActive(true);
			// Hiding the touched object stops it from raising further trigger events against this
			// collider.
			other.transform.gameObject.SetActive(false);
			GameObject.Find("boatcracking"). GetComponent<AudioSource>().Play();
			boat2.SetActive(true);

			// Shark2 is hidden after 3 s, while boat2 and boat3 are hidden after 1.8 s, so the
			// boat effect ends first.
			StartCoroutine(Enable_Shark2());
			StartCoroutine(Enable_boat2());
		}


		else if(other.transform.gameObject.tag == "TubePerson" || other.transform.gameObject.tag == "TubePerson2" || other.transform.gameObject.tag == "TubePerson3" )
		{
			print("colliding wiht Tube...");
			
			Shark3.transform.position = new Vector3(Shark.transform.position.x,Shark.transform.position.y,Shark.transform.position.z);
			Shark3.transform.eulerAngles = new Vector3(Shark.transform.eulerAngles.x,Shark.transform.eulerAngles.y,Shark.transform.eulerAngles.z);
			GameObject.Find("killer_whale:group").SetActive(false);

			GameObject.Find("Scream").GetComponent<AudioSource>().Play();
			Shark3.SetActive(true);
			other.transform.gameObject.SetActive(false);
			
			StartCoroutine(Enable_Shark3());
		}

		else if(other.transform.gameObject.tag == "Jetski" || other.transform.gameObject.tag == "Jetski1" )
		{
			print("colliding wiht Jetski...");
			
			// The Jetski branch reuses Shark3 and the same counting coroutine as the tube branch.
			Shark3.transform.position = new Vector3(Shark.transform.position.x,Shark.transform.position.y,Shark.transform.position.z);
			Shark3.transform.eulerAngles = new Vector3(Shark.transform.eulerAngles.x,Shark.transform.eulerAngles.y,Shark.transform.eulerAngles.z);
			GameObject.Find("killer_whale:group").SetActive(false);

			GameObject.Find("Scream").GetComponent<AudioSource>().Play();
			Shark3.SetActive(true);
			other.transform.gameObject.SetActive(false);
			
			StartCoroutine(Enable_Shark3());
		}
		

		//HUNTER
		else if(other.transform.gameObject.tag == "hunter1" || other.transform.gameObject.tag == "hunter2" || other.transform.gameObject.tag == "hunter3" )
		{

			print("colliding wiht hunter...");

			Shark4.transform.position = new Vector3(Shark.transform.position.x,Shark.transform.position.y,Shark.transform.position.z);
			Shark4.transform.eulerAngles = new Vector3(Shark.transform.eulerAngles.x,Shark.transform.eulerAngles.y,Shark.transform.eulerAngles.z);
			waterfall.SetActive(false);
			GameObject.Find("killer_whale:group").SetActive(false);

			GameObject.Find("Scream").GetComponent<AudioSource>().Play();

			Shark4.SetActive(true);
			GameObject.Find("boatcracking"). GetComponent<AudioSource>().Play();

			// hunter1 shows boat2 and hunter2 shows boat3, while hunter3 shows neither;
			// Enable_boat2 later hides both in every case.
			if(other.transform.gameObject.tag == "hunter1")
			{
				boat2.SetActive(true);
			}
			if(other.transform.gameObject.tag == "hunter2")
			{
				boat3.SetActive(true);
			}

			other.transform.gameObject.SetActive(false);
			StartCoroutine(Enable_Shark4 ());
			StartCoroutine(Enable_boat2());
		}

		else if(other.transform.gameObject.tag =="Fishes") {

			print("colliding wiht Fishes...");
			// The Fishes branch plays no scream and counts no kill; AttackShark is hidden again
			// after 1.5 s.
			AttackShark.transform.position = new Vector3(Shark.transform.position.x,Shark.transform.position.y,Shark.transform.position.z);
			AttackShark.transform.eulerAngles = new Vector3(Shark.transform.eulerAngles.x,Shark.transform.eulerAngles.y,Shark.transform.eulerAngles.z);
			GameObject.Find("killer_whale:group").SetActive(false);
			AttackShark.SetActive(true);
			other.transform.gameObject.SetActive(false);
			StartCoroutine(Enable_AttackShark ());

		}
		else if(other.transform.gameObject.tag =="Diver") {
			
			print("colliding wiht Diver...");
			Diver_whale.transform.position = new Vector3(Shark.transform.position.x,Shark.transform.position.y,Shark.transform.position.z);
			Diver_whale.transform.eulerAngles = new Vector3(Shark.transform.eulerAngles.x,Shark.transform.eulerAngles.y,Shark.transform.eulerAngles.z);
			GameObject.Find("killer_whale:group").SetActive(false);
			GameObject.Find("Scream").GetComponent<AudioSource>().Play();
			Diver_whale.SetActive(true);
			other.transform.gameObject.SetActive(false);
			StartCoroutine(Enable_Diver_whale ());
			
		}
	}

	/// <summary>
	/// Hides both boats after 1.8 s, whichever of them was shown.
	/// </summary>
	IEnumerator Enable_boat2()
	{
		yield return new WaitForSeconds(1.8f);

		boat2.SetActive(false);
		boat3.SetActive(false);

	}

	/// <summary>
	/// Only restores the background; no kill is counted for boats.
	/// </summary>
	IEnumerator Enable_Shark2()
	{
		yield return new WaitForSeconds(3.0f);
		
		Shark2.SetActive(false);
		SharkBackgrd.SetActive(true);
		Addonce=false;
		
	}

	IEnumerator Enable_Shark4()
	{
		yield return new WaitForSeconds(3.0f);

		// A kill is counted only when the loaded level is Scene4, Scene7, Scene8 or Scene6; in
		// other levels Shark4 is simply hidden.
		if(Application.loadedLevelName == "Scene4")
		{
			if(!Addonce)
			{
				// Example: if object_no is saved as 2 and NoOf_Killed[2] is 4, the entry becomes
				// 5. If the key was never saved, GetInt returns 0, so entry 0 is incremented; the
				// value must be a valid index.
				killed.NoOf_Killed[PlayerPrefs.GetInt("object_no")] = killed.NoOf_Killed[PlayerPrefs.GetInt("object_no")] + 1;
				Addonce = true;
			}

		}
		else if(Application.loadedLevelName == "Scene7")
		{
			
			if(!Addonce)
			{
				killed.NoOf_Killed[PlayerPrefs.GetInt("object_no")] = killed.NoOf_Killed[PlayerPrefs.GetInt("object_no")] + 1;
				Addonce = true;
			}
		}

		else if(Application.loadedLevelName == "Scene8")
		{
			if(!Addonce)
			{
				killed.NoOf_Killed[PlayerPrefs.GetInt("object_no")] = killed.NoOf_Killed[PlayerPrefs.GetInt("object_no")] + 1;
				Addonce = true;
			}
		}
			
		else if(Application.loadedLevelName =="Scene6")
		{
			if(!Addonce)
			{
				killed.NoOf_Killed[PlayerPrefs.GetInt("object_no")] = killed.NoOf_Killed[PlayerPrefs.GetInt("object_no")] + 1;
				Addonce = true;
			}
		}
			
		Shark4.SetActive(false);
		SharkBackgrd.SetActive(true);
		waterfall.SetActive(false);
		Addonce=false;
	}

	IEnumerator Enable_Shark3()
	{
		// Unlike the Shark4 and Diver_whale coroutines, this one counts the kill in every level.
		yield return new WaitForSeconds(3.0f);
		
		if(!Addonce)
		{
		killed.NoOf_Killed[PlayerPrefs.GetInt("object_no")] = killed.NoOf_Killed[PlayerPrefs.GetInt("object_no")] + 1;
		Addonce = true;
		}

		Shark3.SetActive(false);
		SharkBackgrd.SetActive(true);
		Addonce=false;
	}
	
	IEnumerator Enable_AttackShark()
	{
		yield return new WaitForSeconds(1.5f);
		
		AttackShark.SetActive(false);
		SharkBackgrd.SetActive(true);
		
	}

	IEnumerator Enable_Diver_whale()
	{
		yield return new WaitForSeconds(1.5f);
		
		// A diver kill is counted only in Scene1, Scene4 and Scene7.
		if(Application.loadedLevelName == "Scene1")
		
		{
			
			if(!Addonce)
			{
				killed.NoOf_Killed[PlayerPrefs.GetInt("object_no")] = killed.NoOf_Killed[PlayerPrefs.GetInt("object_no")] + 1;
				Addonce = true;
			}
		}
		else if(Application.loadedLevelName == "Scene4")
		{
				if(!Addonce)
				{
					killed.NoOf_Killed[PlayerPrefs.GetInt("object_no")] = killed.NoOf_Killed[PlayerPrefs.GetInt("object_no")] + 1;
					Addonce = true;
				}
		}
		else if(Application.loadedLevelName == "Scene7")
		{
			if(!Addonce)
			{
				killed.NoOf_Killed[PlayerPrefs.GetInt("object_no")] = killed.NoOf_Killed[PlayerPrefs.GetInt("object_no")] + 1;
				Addonce = true;
			}
		}

		
		Diver_whale.SetActive(false);
		SharkBackgrd.SetActive(true);
		Addonce=false;
		
	}

	/// <summary>
	/// Once started, it restarts itself after each 3 s wait and flips Addonce on every pass, so it
	/// keeps toggling the flag.
	/// </summary>
	IEnumerator Reset_once()
	{
		yield return new WaitForSeconds(3.0f);
		Addonce =!Addonce;
		StartCoroutine(Reset_once());

	}


}
