/*
 * Runs the level-select menu. It plays a short loading animation, unlocks as many level buttons as
 * the saved unlockLevel, and lets each level button show its preview sprite, which the play button
 * maps back to a scene. Escape or back returns to MainMenu. Unlocking all levels goes through an
 * in-app purchase, with this class as its own purchase listener, so success raises unlockLevel to
 * max_levels and hides the unlock button.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using TorlaRa;



public class LevelSelectionScript : MonoBehaviour, IinAppPurchaseEvents
{
	public GameObject[] level;
	public GameObject loadingScreenObject;
	public GameObject unlockAllButton;
	private int playerPrefUnlockValue;
	private Color aplhaValue;
	private Image img;
	public int random_loading_number;
	public int length_loading_game_object;
	public int max_levels;
	public GameObject level_info_game_object;
	public Sprite[] level_info;

	void Awake ()
	{
		// Integer Random.Range(0, 2) gives 0 or 1, so the loading animation is sometimes skipped
		// and the screen only flashes on and off.
		random_loading_number = Random.Range (0, 2);
		length_loading_game_object = loadingScreenObject.transform.childCount;
		// With unlockLevel above 9 the unlock-all button is hidden; a missing key reads as 0 here
		// and keeps it shown.
		if (PlayerPrefs.GetInt ("unlockLevel") > 9) {
			unlockAllButton.SetActive (false);
		}
		StartCoroutine (loadScreenDisplay ());
	}

	IEnumerator loadScreenDisplay ()
	{
		loadingScreenObject.SetActive (true);

		for (int g = 0; g < random_loading_number; g++) {
			for (int i = 0; i< length_loading_game_object; i++) {
				loadingScreenObject.transform.GetChild (i).gameObject.SetActive (true);
				yield return new WaitForSeconds (0.5f);
			}
			for (int i = 0; i< length_loading_game_object; i++) {
				loadingScreenObject.transform.GetChild (i).gameObject.SetActive (false);
			}
		}
		loadingScreenObject.SetActive (false);
	}
 
	void Start ()
	{
		PlayerPrefs.SetInt ("ChartBoastPart", 1);

		// Defaults to 1 so the first level is open on a fresh install.
		playerPrefUnlockValue = PlayerPrefs.GetInt ("unlockLevel", 1);

		print (playerPrefUnlockValue);

		// Makes the first unlocked buttons fully opaque and clickable, capped at level.Length.
		// Example: unlockLevel 3 opens level[0] to level[2], and the rest keep the look and state
		// set on them.
		for (int i = 0; i < playerPrefUnlockValue && i < level.Length; i++) {
			level [i].GetComponent<Image> ().color = new Color (level [i].GetComponent<Image> ().color.r,
			                                                   level [i].GetComponent<Image> ().color.g, level [i].GetComponent<Image> ().color.b, 1f);
			level [i].GetComponent<Button> ().interactable = true;
		}
	}

	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			backButton ();
		}
	}


	public void level_info_button_clicked()
	{
		Destroy(GameObject.Find("MM"));
				GameObject.Find ("Button").GetComponent<AudioSource> ().Play ();
		// The preview sprite left by the last level button picks the scene: level_info[0] to [7]
		// load Scene1 to Scene8. With any other sprite nothing loads, though MM is already
		// destroyed and the click has played.
		if (level_info_game_object.GetComponent <Image> ().sprite == level_info [0]) {
			Application.LoadLevel("Scene1");
		}
		if (level_info_game_object.GetComponent <Image> ().sprite == level_info [1]) {
			Application.LoadLevel("Scene2");
		}
		if (level_info_game_object.GetComponent <Image> ().sprite == level_info [2]) {
			Application.LoadLevel("Scene3");
		}
		if (level_info_game_object.GetComponent <Image> ().sprite == level_info [3]) {
			Application.LoadLevel("Scene4");
		}
		if (level_info_game_object.GetComponent <Image> ().sprite == level_info [4]) {
			Application.LoadLevel("Scene5");
		}
		if (level_info_game_object.GetComponent <Image> ().sprite == level_info [5]) {
			Application.LoadLevel("Scene6");
		}
		if (level_info_game_object.GetComponent <Image> ().sprite == level_info [6]) {
			Application.LoadLevel("Scene7");
		}
		if (level_info_game_object.GetComponent <Image> ().sprite == level_info [7]) {
			Application.LoadLevel("Scene8");
		}
	}

	/// <summary>
	/// Each level button only plays a click, logs and swaps the preview sprite; loading waits for
	/// the play button.
	/// </summary>
	public void level1Button ()
	{
		GameObject.Find ("Button").GetComponent<AudioSource> ().Play ();
		SelteMex.MelrovikAds.logScreen("Level 1 clicked");
		level_info_game_object.GetComponent<Image> ().sprite = level_info [0];
	}

	public void level2Button ()
	{
		GameObject.Find ("Button").GetComponent<AudioSource> ().Play ();
		SelteMex.MelrovikAds.logScreen("Level 2 clicked");
		level_info_game_object.GetComponent<Image> ().sprite = level_info [1];
	}

	public void level3Button ()
	{
		GameObject.Find ("Button").GetComponent<AudioSource> ().Play ();
		SelteMex.MelrovikAds.logScreen("Level 3 clicked");
		level_info_game_object.GetComponent<Image> ().sprite = level_info [2];
	}

	public void level4Button ()
	{
		GameObject.Find ("Button").GetComponent<AudioSource> ().Play ();
		SelteMex.MelrovikAds.logScreen("Level 4 clicked");
		level_info_game_object.GetComponent<Image> ().sprite = level_info [3];
	}

	public void level5Button ()
	{
		GameObject.Find ("Button").GetComponent<AudioSource> ().Play ();
		SelteMex.MelrovikAds.logScreen("Level 5 clicked");
		level_info_game_object.GetComponent<Image> ().sprite = level_info [4];
	}

	public void level6Button ()
	{
		GameObject.Find ("Button").GetComponent<AudioSource> ().Play ();
		SelteMex.MelrovikAds.logScreen("Level 6 clicked");
		level_info_game_object.GetComponent<Image> ().sprite = level_info [5];
	}

	public void level7Button ()
	{
		GameObject.Find ("Button").GetComponent<AudioSource> ().Play ();
		SelteMex.MelrovikAds.logScreen("Level 7 clicked");
		level_info_game_object.GetComponent<Image>().sprite = level_info [6];
	}

	public void level8Button ()
	{
		GameObject.Find ("Button").GetComponent<AudioSource> ().Play ();
		SelteMex.MelrovikAds.logScreen("Level 8 clicked");
		level_info_game_object.GetComponent<Image> ().sprite = level_info [7];
	}

	public void level9Button ()
	{
		GameObject.Find ("Button").GetComponent<AudioSource> ().Play ();
		SelteMex.MelrovikAds.logScreen("Level 9 clicked");
		level_info_game_object.GetComponent<Image> ().sprite = level_info [8];
	}

	public void level10Button ()
	{
		GameObject.Find ("Button").GetComponent<AudioSource> ().Play ();
		SelteMex.MelrovikAds.logScreen("Level 10 clicked");
		level_info_game_object.GetComponent<Image> ().sprite = level_info [9];
	}

	public void backButton ()
	{
				GameObject.Find ("Button").GetComponent<AudioSource> ().Play ();
				Destroy (GameObject.Find ("MM"));
				Application.LoadLevel ("MainMenu");
		}

	/// <summary>
	/// Called back through IinAppPurchaseEvents, and Id is not checked. Buttons already shown stay
	/// as they are until Start runs again on the next load of this scene.
	/// </summary>
	public void PurchaseSuccessful (string Id)
	{
		SelteMex.MelrovikAds.logScreen ("In App For Unlock All Levels PurchaseSuccessful");
		PlayerPrefs.SetInt ("unlockLevel",max_levels);
		unlockAllButton.SetActive(false);
	}

	public void unlockAllButtonPressed ()
	{
		SelteMex.MelrovikAds.logScreen ("unlock all levels button pressed");
		handlerIAPItem ("paraglider.stunts.remove.ads");
	}

	public void handlerIAPItem (string id)
	{
		// Passes this component as the listener that receives PurchaseSuccessful.
		AndroidInAppPurchases.PurchaseItem (id, this);
	}

}
