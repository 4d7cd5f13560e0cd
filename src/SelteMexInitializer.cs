/*
 * Configures the MelrovikAds SDK once per run from inspector settings, then requests the
 * start-of-scene banner, interstitial and screen log, and forwards app pause, resume and quit. The
 * network response started by setConfig returns through the delegate overrides, which initialize
 * the SDK with the data, or with null on failure.
 */
using UnityEngine;
using SelteMex;

public class SelteMexInitializer : PELDERIXNetworkHandlerDelegate {
	/// <summary>
	/// Static, so it survives scene reloads: the first Start may show the MainMenu interstitial,
	/// and every later Start shows BackToMenu regardless of the inspector flags.
	/// </summary>
	private static bool isAppLaunch = true;
	public string appPackage;
	public string appName;
	public string AppVersion;
	public enum MyEnumeratedType {
		LandScape,
		Portriat
		
	} ;
	public MyEnumeratedType ScreenOrientation;
	int orientationValue;
	public bool testModeEnabled = false;
	public bool DisplayBanner = false;
	public bool DisplayInterestitial = false;
	public bool BackToMenuInter = false;
	public bool logMainMenu = false;
	void Start () {
		if (ScreenOrientation == MyEnumeratedType.LandScape) {
			orientationValue = MelrovikAds.ScreenOrientation_Landscape;
		}
		else {
			orientationValue = MelrovikAds.ScreenOrientation_Portrait;
		}
		if(!MelrovikAds.melrovikAdsSdk_initialized) {
			Screen.sleepTimeout = SleepTimeout.NeverSleep;
			NetworkHandler networkHandler = new NetworkHandler(this);
			MelrovikAds.setConfig(testModeEnabled,appPackage, appName, AppVersion, networkHandler,orientationValue);
		}
		if(DisplayBanner) {
			MelrovikAds.getBanner("MainMenu",MelrovikAds.BannerTopLeftPosition,true);
		}
		if(DisplayInterestitial && isAppLaunch) {
			MelrovikAds.getInterestitial("MainMenu");
		}
		if (!isAppLaunch) {
			MelrovikAds.getInterestitial ("BackToMenu");
		}
		isAppLaunch = false;
		if (logMainMenu) {
			MelrovikAds.logScreen("MainMenu");
		}
		
	}
	
	public override void NetworkCallFailure(string errorMsg) {
		MelrovikAds.init (null);
	}
	
	public override void NetworkCallSuccess(string data) {
		MelrovikAds.init (data);
	} 



	void OnApplicationQuit() {
		MelrovikAds.onApplicationQuit ();
	}
	
	void OnApplicationPause(bool isPaused) {
		MelrovikAds.onApplicationPause (isPaused);
		onApplicationResume (!isPaused);
	}
	
	void onApplicationResume(bool isPaused) {
		if (isPaused) {
			MelrovikAds.onApplicationResume();
		}
		
	}
}
