/*
 * Runs one level's flow: Awake turns off the radar and game buttons, plays a timed loading
 * animation, then shows the scene's objective. Pressing Ok turns the radar on and brings the
 * buttons back after 2 seconds. Pause, fail and complete all hide the buttons and drop
 * Time.timeScale to nearly zero, while restart, home and next set it back to 1 before loading a
 * scene. Fail and complete share one flag so only the first outcome shows, and each calls showAds,
 * which shows at most one interstitial per scene and rotates placements through a saved counter.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GamePlay_Script : MonoBehaviour {

	public GameObject objective_dailoug;
	public GameObject gp_1,gp_2,gp_3;
	public GameObject main_camera,second_camera,third_camera;
	public GameObject loading_screen;
	public GameObject pause_dailoug,level_fail,level_complete;
	private GameObject GP_sound;

    public RadarSystem Radar;
    /// <summary>
    /// Set by whichever of fail or complete runs first and never cleared here, so the other dialog
    /// is ignored until the scene reloads.
    /// </summary>
    public bool level_complete_or_fail_event;
	/// <summary>
	/// Guards showAds so a scene shows at most one interstitial.
	/// </summary>
	public bool displayAdsOnce;

    void Awake () {

		PlayerPrefs.SetInt("ChartBoastPart",1);
        // Needs an object named killer_Whale with a RadarSystem in the scene; the radar stays off
        // until the objective is acknowledged.
        Radar = GameObject.Find("killer_Whale").GetComponent<RadarSystem>();
        Radar.enabled = false;
		SelteMex.MelrovikAds.logScreen("User started playing : " + Application.loadedLevelName);
		SelteMex.MelrovikAds.destroyBanners();
		// Integer Random.Range excludes the maximum, so the loading animation runs 1 or 2 passes.
		random_loading_number = Random.Range(1,3);
		length_loading_game_object = loading_screen.transform.childCount;
		// timeScale is global and survives scene loads, so this undoes a pause or end dialog left
		// at the tiny scale.
		Time.timeScale = 1f;
		GP_sound = GameObject.Find ("GP");
		StartCoroutine(loadingScreen());
	}

	void Start()
	{
		SelteMex.MelrovikAds.destroyBanners();
		StartCoroutine (destory_all_type_of_banners());
	}

	/// <summary>
	/// Calls destroyBanners six times, 0.5 seconds apart, covering about 2.5 seconds after Start.
	/// The waits use scaled time, so a pause in that span stalls the remaining calls.
	/// </summary>
	IEnumerator destory_all_type_of_banners()
	{
		SelteMex.MelrovikAds.destroyBanners();
		yield return new WaitForSeconds (0.5f);
		SelteMex.MelrovikAds.destroyBanners();
		yield return new WaitForSeconds (0.5f);
		SelteMex.MelrovikAds.destroyBanners();
		yield return new WaitForSeconds (0.5f);
		SelteMex.MelrovikAds.destroyBanners();
		yield return new WaitForSeconds (0.5f);
		SelteMex.MelrovikAds.destroyBanners();
		yield return new WaitForSeconds (0.5f);
		SelteMex.MelrovikAds.destroyBanners();
	}

	public int random_loading_number;
	public int length_loading_game_object;
	/// <summary>
	/// Ticking test_fail or test_complete in the Inspector runs the matching dialog once, and then
	/// Update clears the flag.
	/// </summary>
	public bool test_fail;
	public bool test_complete ;

	void Update () 
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			pause_game_play();
		}

		if (test_fail) {
			test_fail = false;
			level_fail_dailoug();
		}
		if (test_complete) {
			test_complete = false;
			level_complete_dailoug();
		}

	}

	public void hide_all_game_play_buttons()
	{
		gp_1.SetActive (false);
		gp_2.SetActive (false);
		gp_3.SetActive (false);
        Radar.enabled = false;
    }

	public void show_all_game_play_buttons()
	{
		gp_1.SetActive (true);
		gp_2.SetActive (true);
		gp_3.SetActive (true);
        Radar.enabled = true;
    }

	IEnumerator loadingScreen()
	{
		hide_all_game_play_buttons();
		loading_screen.SetActive (true);
		// Each pass lights the children one at a time, 0.5 seconds apart, then turns them all off
		// together. Example: 4 children and 2 passes take 4 seconds before the objective appears.
		for (int g = 0; g < random_loading_number; g++)
		{
			for (int i = 0; i< length_loading_game_object;i++)
			{
				loading_screen.transform.GetChild(i).gameObject.SetActive(true);
				yield return new WaitForSeconds(0.5f);
			}
			for (int i = 0; i< length_loading_game_object;i++)
			{
				loading_screen.transform.GetChild(i).gameObject.SetActive(false);
			}
		}
		loading_screen.SetActive (false);
		display_objective_dailoug ();
	}

	void display_objective_dailoug()
	{
		objective_dailoug.SetActive (true);
		objective_text ();
	}

	/// <summary>
	/// Fills the Text on the first grandchild by scene name; for an unlisted scene the text stays
	/// as it was.
	/// </summary>
	void objective_text()
	{
		if (Application.loadedLevelName == "Scene1") {
			objective_dailoug.transform.GetChild (0).GetChild (0).GetComponent<Text> ().text = "Hunt two Scuba Divers";
		} else if (Application.loadedLevelName == "Scene2") {
			objective_dailoug.transform.GetChild (0).GetChild (0).GetComponent<Text> ().text = "Fight the shark";
		} else if (Application.loadedLevelName == "Scene3") {
			objective_dailoug.transform.GetChild (0).GetChild (0).GetComponent<Text> ().text = "Hunt two Dolphins";
		} else if (Application.loadedLevelName == "Scene4") {
			objective_dailoug.transform.GetChild (0).GetChild (0).GetComponent<Text> ().text = "Avoid being Detected by hunters and kill them before they kill you";
		} else if (Application.loadedLevelName == "Scene5") {
			objective_dailoug.transform.GetChild (0).GetChild (0).GetComponent<Text> ().text = "Now,Fight with two sharks";
		} else if (Application.loadedLevelName == "Scene6") {
			objective_dailoug.transform.GetChild (0).GetChild (0).GetComponent<Text> ().text = "Avoid being Detected by hunter and kill two sharks ";
		} else if (Application.loadedLevelName == "Scene7") {
			objective_dailoug.transform.GetChild (0).GetChild (0).GetComponent<Text> ().text = "Avoid being Detected by the hunter and kill him and kill the scuba diver after surviving from the shark attack";
		} else if (Application.loadedLevelName == "Scene8") {
			objective_dailoug.transform.GetChild (0).GetChild (0).GetComponent<Text> ().text = "Avoid being Detected by the hunter and fight with the shark and kill the dolphin";
		}
	}

	public void Ok_dailoug_pressed()
	{
		objective_dailoug.SetActive (false);
        Radar.enabled = true;
        // The buttons return 2 seconds later in scaled time, so a pause before then delays them.
        StartCoroutine (disable_game_play_buttons_on_start(2f));
	}

	IEnumerator disable_game_play_buttons_on_start(float disable_time)
	{
		yield return new WaitForSeconds (disable_time);
		show_all_game_play_buttons ();
	}

	public void change_camera_prespective()
	{
		GameObject.Find ("Button").GetComponent<AudioSource> ().Play ();
		// Cycles main, second, third, then back to main; if none is active, nothing changes.
		if (main_camera.activeSelf) {
			main_camera.SetActive(false);
			second_camera.SetActive(true);
			third_camera.SetActive(false);
		} else if (second_camera.activeSelf) {
			main_camera.SetActive(false);
			second_camera.SetActive(false);
			third_camera.SetActive(true);
		} else if (third_camera.activeSelf) {
			main_camera.SetActive(true);
			second_camera.SetActive(false);
			third_camera.SetActive(false);
		}
	}

	public void pause_game_play()
	{
		GameObject.Find ("Button").GetComponent<AudioSource> ().Play ();
		GP_sound.SetActive (false);

		hide_all_game_play_buttons ();
		// A tiny positive scale nearly freezes movement and every WaitForSeconds in this component
		// without setting it to zero.
		Time.timeScale = 0.0000001f;
		pause_dailoug.SetActive (true);
	}

	public void resume_game_play()
	{
		GameObject.Find ("Button").GetComponent<AudioSource> ().Play ();
		GP_sound.SetActive (true);
		show_all_game_play_buttons ();
		Time.timeScale = 1f;
		pause_dailoug.SetActive (false);
	}

	public void restart_game_play()
	{
		GameObject.Find ("Button").GetComponent<AudioSource> ().Play ();
		SelteMex.MelrovikAds.logScreen("User restarted : " + Application.loadedLevelName);
		Time.timeScale = 1f;
		Application.LoadLevel (Application.loadedLevelName);
	}

	public void home()
	{
		SelteMex.MelrovikAds.logScreen("User went on home screen");
		GameObject.Find ("Button").GetComponent<AudioSource> ().Play ();
		Time.timeScale = 1f;
		Application.LoadLevel ("MainMenu");
	}

	public void level_fail_dailoug()
	{
		if (!level_complete_or_fail_event) {
						level_complete_or_fail_event = true;
						SelteMex.MelrovikAds.logScreen ("User Failed : " + Application.loadedLevelName);
						GP_sound.SetActive (false);
						GameObject.Find ("Level_fail").GetComponent<AudioSource> ().Play ();
						hide_all_game_play_buttons ();
						Handheld.Vibrate ();
						Time.timeScale = 0.0000001f;
						level_fail.SetActive (true);
						showAds ();
				}
	}

	public void level_complete_dailoug()
	{
		if (!level_complete_or_fail_event) {
						level_complete_or_fail_event = true;
						SelteMex.MelrovikAds.logScreen ("User Completed : " + Application.loadedLevelName);
						// Raises the saved unlock level to one past object_no and never lowers it.
						// Example: unlockLevel 3 and object_no 5 give 6, while replaying with
						// object_no 1 keeps 3. A missing object_no reads as 0, which gives at
						// least 1.
						PlayerPrefs.SetInt ("unlockLevel", Mathf.Max (PlayerPrefs.GetInt ("unlockLevel", 1), PlayerPrefs.GetInt ("object_no") + 1));
						GP_sound.SetActive (false);
						Handheld.Vibrate ();
						GameObject.Find ("Level_complete").GetComponent<AudioSource> ().Play ();
						hide_all_game_play_buttons ();
						Time.timeScale = 0.0000001f;
						level_complete.SetActive (true);
						showAds ();
				}
	}

	public void next_button_pressed()
	{
		GameObject.Find ("Button").GetComponent<AudioSource> ().Play ();
		// Scenes 1 to 7 load the next scene and Scene8 returns to MainMenu; any other scene name
		// only plays the click.
		if (Application.loadedLevelName == "Scene1") {
			Application.LoadLevel ("Scene2");
		}
		else if (Application.loadedLevelName == "Scene2") {
			Application.LoadLevel ("Scene3");
		}
		else if (Application.loadedLevelName == "Scene3") {
			Application.LoadLevel("Scene4");
		}
		else if (Application.loadedLevelName == "Scene4") {
			Application.LoadLevel("Scene5");
		}
		else if (Application.loadedLevelName == "Scene5") {
			Application.LoadLevel("Scene6");
		}
		else if (Application.loadedLevelName == "Scene6")
		{
			Application.LoadLevel("Scene7");
		}
		else if (Application.loadedLevelName == "Scene7")
		{
			Application.LoadLevel("Scene8");
		}
		else if (Application.loadedLevelName == "Scene8")
		{
			Application.LoadLevel("MainMenu");
		}


	}

	void showAds()
	{
		if (!displayAdsOnce)
		{
			displayAdsOnce = true;
			// The saved Ads counter (0 when missing) picks the placement by its remainder mod 5,
			// and is then incremented and saved. Example: 7 gives remainder 2, placement
			// GamePlay2, and stores 8. Remainders 1 and 4 both use GamePlay1.
			int value = PlayerPrefs.GetInt("Ads");
            

			if (value % 5 == 0)
			{
				SelteMex.MelrovikAds.getInterestitial("GamePlay");
				SelteMex.MelrovikAds.logScreen("Admob Interstitial");
				Debug.Log("Admob Interstitial");
				value++;
				PlayerPrefs.SetInt("Ads", value);
				return;
			}
			else if (value % 5 == 1)
			{
				SelteMex.MelrovikAds.getInterestitial("GamePlay1");
				Debug.Log("Admob Interstitial");
				SelteMex.MelrovikAds.logScreen("Admob Interstitial");
				value++;
				PlayerPrefs.SetInt("Ads", value);
				return;
			}
			else if (value % 5 == 2)
			{
				SelteMex.MelrovikAds.getInterestitial("GamePlay2");
				SelteMex.MelrovikAds.logScreen("chartboost Interstitial");
				Debug.Log("chartboost Interstitial");
				value++;
				PlayerPrefs.SetInt("Ads", value);
				return;
			}
			else if (value % 5 == 3)
			{
				SelteMex.MelrovikAds.getInterestitial("GamePlay3");
				SelteMex.MelrovikAds.logScreen("Admob Interstitial");
				Debug.Log("Admob Interstitial");
				value++;
				PlayerPrefs.SetInt("Ads", value);
				return;
			}
			
			else if (value % 5 == 4)
			{
				SelteMex.MelrovikAds.getInterestitial("GamePlay1");
				SelteMex.MelrovikAds.logScreen("Heyzap Interstitial");
				Debug.Log("Heyzap Interstitial");
				value++;
				PlayerPrefs.SetInt("Ads", value);
				return;
			}
			
		}
	}


}
