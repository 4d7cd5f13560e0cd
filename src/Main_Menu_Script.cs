/*
 * Runs the main menu: Awake plays a timed loading animation, Start hides the remove-ads button
 * once ads are removed and may show one interstitial, and each button handler logs through
 * MelrovikAds before acting. The rate dialog and the menu buttons are toggled as a pair, so
 * showing one hides the other. Purchase results return through IinAppPurchaseEvents.
 */
using UnityEngine;
using System.Collections;
using TorlaRa;
using SelteMex;
using UnityEngine.UI;

public class Main_Menu_Script : MonoBehaviour, IinAppPurchaseEvents
{
	
	public GameObject RemoveAdsButton;
	public GameObject loadingScreenObject;
	public GameObject RateDialog;
	public GameObject PlayButton;
	public GameObject RateButton;
	public GameObject MoreButton;
	public GameObject logo;
	public GameObject app_invite;

	public int random_loading_number;
	public int length_loading_game_object;

	void Awake() {
		// Restores normal time flow, since a scene left with timeScale 0 would freeze the scaled
		// WaitForSeconds in the loading coroutine.
		Time.timeScale = 1;
		// The integer overload excludes the upper bound, so this is always 1 and the loading cycle
		// runs once.
		random_loading_number = Random.Range (1, 2);
		length_loading_game_object = loadingScreenObject.transform.childCount;
		StartCoroutine (loadScreenDisplay ());

	}

	IEnumerator loadScreenDisplay() {

		loadingScreenObject.SetActive (true);
		// Each cycle turns the children on one by one, half a second apart, then turns them all
		// off; with 4 children one cycle takes 2 seconds.
		for(int i =0; i<random_loading_number; i++) 
		{
			for( int j=0; j < length_loading_game_object; j++) {
				loadingScreenObject.transform.GetChild (j).gameObject.SetActive (true);
				yield return new WaitForSeconds(0.5f);
			}
			for( int j=0; j < length_loading_game_object; j++) {
				loadingScreenObject.transform.GetChild (j).gameObject.SetActive (false);
				
			}
		}
		loadingScreenObject.SetActive (false);
	}

	// Use this for initialization
	void Start () {
		MelrovikAds.logScreen("Main Menu");
		if(MelrovikAds.areAllAdsRemoved())
		{
			RemoveAdsButton.SetActive(false);
		}
		DontDestroyOnLoad(GameObject.Find("MM"));
		// PlayerPrefs returns 0 for a missing key, so this ad shows only after the flag was set to
		// 1, and clearing it below limits it to one show per setting.
		if(PlayerPrefs.GetInt("ChartBoastPart") == 1)
		{
			MelrovikAds.logScreen("In Back to main menu ads");
			// Alternates placements across visits: 0 shows MainMenu and stores 1, 1 shows
			// MainMenu1 and stores 0.
			if(PlayerPrefs.GetInt("MM_Ad_Call") == 0)
			{
				MelrovikAds.getInterestitial("MainMenu");
				Debug.Log("MM AD HZ");
				PlayerPrefs.SetInt("MM_Ad_Call",1);
			}
			else
			{
				MelrovikAds.getInterestitial("MainMenu1");
				Debug.Log("MM AD Unity");
				PlayerPrefs.SetInt("MM_Ad_Call",0);
			}
			PlayerPrefs.SetInt("ChartBoastPart",0);
		}
	}
	void Update (){
		
		/* application quit */
		if (Input.GetKeyDown (KeyCode.Escape)) {
			MelrovikAds.getExitAd ("MainMenu");
			
		}
		
	}
	public void FeedBackButtonClicked() {
		MelrovikAds.logScreen ("User pressed feedback button generating feedback email");
		var clazz = new AndroidJavaClass("com.oas.emailcompose.EmailActivity");
		
		var instance = clazz.CallStatic<AndroidJavaObject>("instance");
		instance.Call ("sendEmail", AdNetworkID_Android.EMAIL_SUBJECT, AdNetworkID_Android.PACKAGE_NAME, AdNetworkID_Android.EMAIL_VERSION, "help@studio.example");
		HideRateDialog ();
		
	}
	public void NotNowButtonClicked() {
		MelrovikAds.logScreen ("User choose not give feedback");
		HideRateDialog ();
	}
	private void ShowRateDialog() {
		MelrovikAds.logScreen ("Display rate dialoug");
		HideAll ();
		RateDialog.SetActive (true);
	}
	private void HideRateDialog() {
		ShowAll ();
		RateDialog.SetActive (false);
	}
	private void HideAll() {
		PlayButton.SetActive (false);
		RateButton.SetActive (false);
		MoreButton.SetActive (false);
		RemoveAdsButton.SetActive (false);
		logo.SetActive (false);
		app_invite.SetActive (false);
	}
	private void ShowAll() {
		app_invite.SetActive (true);
		PlayButton.SetActive (true);
		RateButton.SetActive (true);
		MoreButton.SetActive (true);
		logo.SetActive (true);
		// Re-checks the purchase state instead of restoring earlier visibility, so a purchase made
		// while the dialog was open keeps the button hidden.
		if (!MelrovikAds.areAllAdsRemoved ()) {
			RemoveAdsButton.SetActive (true);
		}
		else
		{
			RemoveAdsButton.SetActive (false);
		}
	}
	public void rateUSButton(){
		MelrovikAds.logScreen ("Rate us Cliked");
		Application.OpenURL ("market://details?id="+AdNetworkID_Android.PACKAGE_NAME);
	}
	public void moreAppsButton(){
		MelrovikAds.logScreen ("more apps us Cliked");
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en");
	}
	/// <summary>
	/// Called back by AndroidInAppPurchases after the purchased item is found in the inventory and
	/// its consumption is requested.
	/// </summary>
	public void PurchaseSuccessful(string Id)
	{
		MelrovikAds.logScreen ("In App For Remove Ads PurchaseSuccessful");	
		RemoveAdsButton.SetActive (false);
		MelrovikAds.removeAllAds ();
	}
	
	public void RemoveAdsButtonPressed() {
		MelrovikAds.logScreen ("Remove ads button pressed");
		handlerIAPItem ("paraglider.stunts.remove.ads");
	}
	
	public void handlerIAPItem(string id) {
		AndroidInAppPurchases.PurchaseItem(id,this);
		
	}
	public void playButton(){
		Application.LoadLevel ("LevelSelection");
	}
	public void inviteFreinds(){
		MelrovikAds.logScreen ("Inviting friends");
		MelrovikAds.sendAppInvite ("Invitation to Play : "+AdNetworkID_Android.EMAIL_SUBJECT, "Hello I am playing this amazing new game made by Example Studio. Come and join me");
	}
	void OnApplicationQuit() {
		MelrovikAds.onApplicationQuit ();
	}
	
	void OnApplicationPause(bool isPaused) {
		MelrovikAds.onApplicationPause (isPaused);
		// The helper's parameter receives the negated flag, so resume is reported only when the
		// app is unpaused.
		onApplicationResume (!isPaused);
	}
	
	void onApplicationResume(bool isPaused) {
		if (isPaused) {
			MelrovikAds.onApplicationResume();
		}
		
	}
}
