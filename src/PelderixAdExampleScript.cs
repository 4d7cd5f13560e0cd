/*
 * Test panel that draws a grid of immediate-mode GUI buttons, each firing one call into the ad,
 * Google Play Games or analytics wrappers so it can be tried by hand. Sign-in results are logged
 * by handlers that Start subscribes and OnDestroy removes, so a destroyed object is not left on
 * the static events. The script also serves as its own rewarded-video callback.
 */
using UnityEngine;
using SelteMex;
using System;

public class PelderixAdExampleScript : MonoBehaviour, IuserInIcentivizedCallback
{

	void Start() {
		GooglePlayCenterWrapper.onSignInFailedEvent += GoogleGameCenterSignInFailed;
		GooglePlayCenterWrapper.onSignInSucceededEvent += GoogleGameCenterSignInSucceded;
	}

	void OnDestroy() {
		GooglePlayCenterWrapper.onSignInFailedEvent -= GoogleGameCenterSignInFailed;
		GooglePlayCenterWrapper.onSignInSucceededEvent -= GoogleGameCenterSignInSucceded;
	}

	public void  GoogleGameCenterSignInFailed() {
		Debug.Log ("Sign In Failed....");
	}

	public void GoogleGameCenterSignInSucceded() {
		Debug.Log ("Sign In Success....");
	}
	void Update() {


	}
	/// <summary>
	/// OnGUI can run several times per frame, but GUI.Button returns true only for the click, so
	/// each call fires once per tap. Columns sit at x 10, 140 and 270, with rows 90 pixels apart
	/// from y 100.
	/// </summary>
	void OnGUI ()
	{

		
		if (GUI.Button (new Rect (10, 100, 100, 80), "MainMenu")) {
			
			MelrovikAds.getInterestitial ("MainMenu");
			
		}
		if (GUI.Button (new Rect (10, 190, 100, 80), "BackToMenu")) {
			
			MelrovikAds.getInterestitial ("BackToMenu");
			
		}
		if (GUI.Button (new Rect (10, 280, 100, 80), "Pause")) {
			
			MelrovikAds.getInterestitial ("Pause");
			
		}
		if (GUI.Button (new Rect (10, 370, 100, 80), "GamePlay")) {
			
			MelrovikAds.getInterestitial ("GamePlay");
			
		}
		if (GUI.Button (new Rect (10, 460, 100, 80), "GamePlay1")) {
			
			MelrovikAds.getInterestitial ("GamePlay1");
			
		}
		if (GUI.Button (new Rect (140, 100, 100, 80), "Sign In")) {
			
			GooglePlayCenterWrapper.beginSignIn();
			
		}
		if (GUI.Button (new Rect (140, 190, 100, 80), "Leaderboard")) {
			
			GooglePlayCenterWrapper.showLeaderboard(GooglePlayCenterWrapper.leaderboard_kill_board);
			
		}
		if (GUI.Button (new Rect (140, 280, 100, 80), "Achievements")) {
			
			GooglePlayCenterWrapper.showAcievements();
			
		}
		if (GUI.Button (new Rect (140, 370, 100, 80), "Unlock Acheivement")) {
			
		    GooglePlayCenterWrapper.unlockAchievement(GooglePlayCenterWrapper.achievement_6);
			
		}
		if (GUI.Button (new Rect (140, 460, 100, 80), "Submit Score")) {
			
			// Submits a fixed score of 99999 to the kill leaderboard.
			GooglePlayCenterWrapper.SubmitScore(GooglePlayCenterWrapper.leaderboard_kill_board,99999);
			
		}
		if (GUI.Button (new Rect (270, 100, 100, 80), "Log Screen")) {
			
			MelrovikAds.logScreen("MainMenu");
			
		}
		if (GUI.Button (new Rect (270, 190, 100, 80), "Log Event")) {
			MelrovikAds.logEvent("Category", "CLicked");
			
		}
		if (GUI.Button (new Rect (270, 280, 100, 80), "Log Transaction")) {
			MelrovikAds.logTransaction("Category", "Action", "Label" , 20);
			
		}
		if (GUI.Button (new Rect (270, 370, 100, 80), "Send Invite")) {
			MelrovikAds.sendAppInvite("New Game", "Try this awesome game.");
			
		}
		if (GUI.Button (new Rect (270, 460, 100, 80), "Rewarded Video")) {
			// Passes this object as the IuserInIcentivizedCallback, whose incentivizeUsers method
			// only logs.
			MelrovikAds.showVideoAd(this);

			
		}
		
	}
	public void incentivizeUsers()

	{
			Debug.Log("User Incentivize Call Back. Update Prefs Here");
		
	}

	
}
