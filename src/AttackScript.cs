/*
 * Runs the player's attack: while an attack window is open, touching an enemy shark raises a hit
 * count shown by one of the indicators s1 to s4, and the third hit kills it. PauseForAttack opens
 * the window and swaps the background for the attack view. Coroutines close the window after 1.5
 * seconds, restore the view and add to the NoOfKilled array at the slot stored in PlayerPrefs
 * object_no. Touching a dolphin plays a slowed dolphin sequence instead and adds to the same array
 * in some scenes.
 */
using UnityEngine;
using System.Collections;

public class AttackScript : MonoBehaviour {

	//for Normal Attack 
	public GameObject AttackShark;
	public GameObject AttackShark_back;
	public GameObject shark_backgrd;
	public GameObject player;
	public GameObject joystick;
	private PlayerJoyStick playerscript;
	private NoOfKilled killed;
	private GameObject temp;
	/// <summary>
	/// Set by PauseForAttack and cleared by Enable_Shark4 or Attackover; shark contacts count only
	/// while it is set.
	/// </summary>
	bool IsAttack;
	/// <summary>
	/// Set on a counted hit and cleared by disable_object 1.5 seconds later, so no further hit is
	/// counted until then.
	/// </summary>
	bool once;
	/// <summary>
	/// Reset only in Start; reaching 3 starts the death sequence.
	/// </summary>
	public int AttackCount;
	public GameObject s1;
	public GameObject s2;
	public GameObject s3;
	public GameObject s4;
	public GameObject Dolphin_Whale;
	/// <summary>
	/// Never cleared here, so each instance credits a kill through disable_object or
	/// disable_Enemyshark at most once.
	/// </summary>
	private bool Addonce;

	void Awake(){
		killed = GameObject.Find ("Target_count_script").GetComponent <NoOfKilled> ();
	}
		
	// Use this for initialization
	void Start () {
		AttackCount = 0;
		playerscript = joystick.GetComponent <PlayerJoyStick> ();
	}
	
	// Update is called once per frame
	void Update () {

		// Following the player every frame keeps the attack model in place whenever it is switched
		// on.
		AttackShark.transform.position = new Vector3 (player.transform.position.x, player.transform.position.y, player.transform.position.z);

		AttackShark.transform.eulerAngles = new Vector3 (player.transform.eulerAngles.x, player.transform.eulerAngles.y, player.transform.eulerAngles.z);
	
	}


	/// <summary>
	/// Shows the indicator for the current count (0 shows s1, 3 shows s4), then opens the window
	/// that Enable_Shark4 closes after 1.5 seconds.
	/// </summary>
	public void PauseForAttack ()
	{
		//for normal
		if (AttackCount == 0) {
			s1.SetActive (true);
			s2.SetActive (false);
			s3.SetActive (false);
			s4.SetActive (false);
			
		} else if (AttackCount == 1) {
			s2.SetActive (true);
			s1.SetActive (false);
			s3.SetActive (false);
			s4.SetActive (false);
		} else if (AttackCount == 2) {
			s3.SetActive (true);
			s2.SetActive (false);
			s1.SetActive (false);
			s4.SetActive (false);
		} else if (AttackCount == 3) {
			s4.SetActive (true);
			s2.SetActive (false);
			s3.SetActive (false);
			s1.SetActive (false);
		}
			
		IsAttack = true;
		
		AttackShark.transform.position = new Vector3 (player.transform.position.x, player.transform.position.y, player.transform.position.z);
		
		AttackShark.transform.eulerAngles = new Vector3 (player.transform.eulerAngles.x, player.transform.eulerAngles.y, player.transform.eulerAngles.z);
		
		shark_backgrd.SetActive (false);
		AttackShark_back.SetActive (true);
		AttackShark.SetActive (true);

			StartCoroutine (Enable_Shark4 ());
	}

	public void Attackover ()
	{
		IsAttack = false;
	}
	
	IEnumerator Enable_Shark4 ()
	{
		yield return new WaitForSeconds (1.5f);
		AttackShark_back.SetActive (false);
		shark_backgrd.SetActive (true);
		IsAttack = false;
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.transform.root.tag == "EnemyShark" && IsAttack) {
			temp = other.gameObject;
			shark_backgrd.SetActive (false);
			
			AttackShark_back.SetActive (true);
			
			AttackShark.SetActive (true);
			if (once != true) {
				
				once = true;
				// The count rises before the indicator is picked: going from 0 to 1 shows s2, and
				// the third hit shows s4 and passes the check below.
				AttackCount++;
				if (AttackCount == 0) {
					s1.SetActive (true);
					s2.SetActive (false);
					s3.SetActive (false);
					s4.SetActive (false);
					
				} else if (AttackCount == 1) {
					s2.SetActive (true);
					s1.SetActive (false);
					s3.SetActive (false);
					s4.SetActive (false);
				} else if (AttackCount == 2) {
					s3.SetActive (true);
					s2.SetActive (false);
					s1.SetActive (false);
					s4.SetActive (false);
				} else if (AttackCount == 3) {
					s4.SetActive (true);
					s2.SetActive (false);
					s3.SetActive (false);
					s1.SetActive (false);
				}
			}
			
			// From the third hit on, every qualifying enter replays die on the touched shark as
			// well as starting its delayed removal.
			if (AttackCount >= 3) {
							
				other.gameObject.animation.Play ("die");	
				
				StartCoroutine (disable_Enemyshark ());
			}
			
			// Started on every qualifying enter, even when the hit was not counted.
			StartCoroutine (disable_object ());
			
		} 
			else if (other.transform.root.tag == "Dolphin") {
			Dolphin_Whale.transform.position = new Vector3 (player.transform.position.x, player.transform.position.y, player.transform.position.z);
			Dolphin_Whale.transform.eulerAngles = new Vector3 (player.transform.eulerAngles.x, player.transform.eulerAngles.y, player.transform.eulerAngles.z);
			shark_backgrd.SetActive (false);
			temp = other.gameObject;
			
			shark_backgrd.SetActive (false);
			
			temp.SetActive (false);
			
			// WaitForSeconds uses scaled time, so at 0.75 the 2-second wait in disable_Dolphin
			// lasts about 2.67 real seconds.
			Time.timeScale = 0.75f;
			
			Dolphin_Whale.SetActive (true);
			
			Dolphin_Whale.SetActive (true);
			
			// Passing the dolphin in keeps the right object even if a later contact overwrites
			// temp.
			StartCoroutine (disable_Dolphin (temp));
		}
	}

	IEnumerator disable_Dolphin (GameObject dolphin)
	{
		yield return new WaitForSeconds (2.0f);
		
		Time.timeScale = 1;
		
		Dolphin_Whale.SetActive (false);
		
		shark_backgrd.SetActive (true);
		
		dolphin.SetActive (false);
		
		// Scene3, Scene6 and Scene8 each add one. Only Scene3 also sets Addonce, which then blocks
		// a later shark-kill credit.
		if (Application.loadedLevelName == "Scene3") {
			
			killed.NoOf_Killed [PlayerPrefs.GetInt ("object_no")] = killed.NoOf_Killed [PlayerPrefs.GetInt ("object_no")] + 1;
			
			Addonce = true;
			
		} else if (Application.loadedLevelName == "Scene6") {
			
			killed.NoOf_Killed [PlayerPrefs.GetInt ("object_no")] = killed.NoOf_Killed [PlayerPrefs.GetInt ("object_no")] + 1;
			
		} else if (Application.loadedLevelName == "Scene8") {
			
			killed.NoOf_Killed [PlayerPrefs.GetInt ("object_no")] = killed.NoOf_Killed [PlayerPrefs.GetInt ("object_no")] + 1;
			
		}
	}

	void OnTriggerStay (Collider other)
	{
		// Catches a shark that is already overlapping when the window opens; this path leaves the
		// die animation to disable_Enemyshark.
		if (other.transform.root.tag == "EnemyShark" && IsAttack) {
			if (once != true) {
				temp = other.gameObject;
				shark_backgrd.SetActive (false);
				
				AttackShark_back.SetActive (true);
				
				AttackShark.SetActive (true);
				once = true;
				AttackCount++;
				if (AttackCount == 0) {
					s1.SetActive (true);
					s2.SetActive (false);
					s3.SetActive (false);
					s4.SetActive (false);
					
				} else if (AttackCount == 1) {
					s2.SetActive (true);
					s1.SetActive (false);
					s3.SetActive (false);
					s4.SetActive (false);
				} else if (AttackCount == 2) {
					s3.SetActive (true);
					s2.SetActive (false);
					s1.SetActive (false);
					s4.SetActive (false);
				} else if (AttackCount == 3) {
					s4.SetActive (true);
					s2.SetActive (false);
					s3.SetActive (false);
					s1.SetActive (false);
				}
				
				if (AttackCount >= 3) {
					
					StartCoroutine (disable_Enemyshark ());

				}
				
				StartCoroutine (disable_object ());
			}
		}
	}
	
	IEnumerator disable_object ()
	{
		yield return new WaitForSeconds (1.5f);

		AttackShark_back.SetActive (false);
		
		shark_backgrd.SetActive (true);
		
		// Only Scene2 and Scene6 credit a kill here; clearing once at the end lets the next
		// contact count.
		if (Application.loadedLevelName == "Scene2") {
			
			if (Addonce != true) {
				
				killed.NoOf_Killed [PlayerPrefs.GetInt ("object_no")] = killed.NoOf_Killed [PlayerPrefs.GetInt ("object_no")] + 1;
				
				Addonce = true;
				
			}
		} else if (Application.loadedLevelName == "Scene6") {
			
			if (Addonce != true) {
				
				killed.NoOf_Killed [PlayerPrefs.GetInt ("object_no")] = killed.NoOf_Killed [PlayerPrefs.GetInt ("object_no")] + 1;
				
				Addonce = true;
				
			}
		}
		
		once = false;
	}
	
	IEnumerator disable_Enemyshark ()
	{
		yield return new WaitForSeconds (1.5f);
		// Plays die on whatever temp holds when the delay ends, then waits the clip's length
		// before hiding that object.
		temp.animation.Play ("die");	
		
		yield return new WaitForSeconds (temp.animation ["die"].length);
		temp.SetActive (false);
		
		if (Addonce != true) {
			killed.NoOf_Killed [PlayerPrefs.GetInt ("object_no")] = killed.NoOf_Killed [PlayerPrefs.GetInt ("object_no")] + 1;
			
			Addonce = true;
		}
	}
	

}
