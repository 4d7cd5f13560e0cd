// Stand-in for the ad and Play Games SDK (an ad and sign-in service): no ads are served; each call prints what it would show.
using System;
using UnityEngine;

namespace SelteMex
{
	public interface IuserInIcentivizedCallback
	{
		void incentivizeUsers();
	}

	/// <summary>There is no ad server here: every request answers its delegate's NetworkCallFailure.</summary>
	public class NetworkHandler
	{
		PELDERIXNetworkHandlerDelegate handlerDelegate;
		public NetworkHandler(PELDERIXNetworkHandlerDelegate handlerDelegate) { this.handlerDelegate = handlerDelegate; }
		public void getSettings(string package) { handlerDelegate.NetworkCallFailure("no ad server for " + package); }
	}

	public static class MelrovikAds
	{
		public const int ScreenOrientation_Landscape = 0, ScreenOrientation_Portrait = 1, BannerTopLeftPosition = 0;
		public static bool melrovikAdsSdk_initialized;
		static bool adsRemoved, bannerUp;

		public static void setConfig(bool testMode, string package, string name, string version, NetworkHandler handler, int orientation)
		{
			Debug.Log("[ads] config " + package + " " + name + " " + version);
			handler.getSettings(package);
		}

		/// <summary>Finishes the SDK's start, with the server's settings or with none.</summary>
		public static void init(string data)
		{
			melrovikAdsSdk_initialized = true;
			Debug.Log("[ads] ready");
		}

		public static void getBanner(string place, int position, bool show)
		{
			if (adsRemoved) return;
			bannerUp = true;
			Debug.Log("[ads] banner " + place);
		}

		public static void destroyBanners()
		{
			if (!bannerUp) return;
			bannerUp = false;
			Debug.Log("[ads] banners removed");
		}

		public static void getInterestitial(string place)
		{
			if (!adsRemoved) Debug.Log("[ads] interstitial " + place);
		}

		public static void getExitAd(string place) { Debug.Log("[ads] exit ad " + place); }
		public static void removeAllAds() { adsRemoved = true; }
		public static bool areAllAdsRemoved() { return adsRemoved; }
		public static void logScreen(string screen) { Debug.Log("[ads] screen " + screen); }
		public static void logEvent(string category, string action) { Debug.Log("[ads] event " + category + " " + action); }
		public static void logTransaction(string category, string action, string label, int value) { Debug.Log("[ads] transaction " + category + " " + action + " " + label + " " + value); }
		public static void sendAppInvite(string title, string message) { Debug.Log("[ads] invite " + title + ": " + message); }

		/// <summary>The video plays to its end, then the user is rewarded.</summary>
		public static void showVideoAd(IuserInIcentivizedCallback callback)
		{
			Debug.Log("[ads] video");
			callback.incentivizeUsers();
		}

		public static void onApplicationQuit() { Debug.Log("[ads] quit"); }
		public static void onApplicationPause(bool isPaused) { Debug.Log("[ads] pause " + isPaused); }
		public static void onApplicationResume() { Debug.Log("[ads] resume"); }
	}

	/// <summary>There is no Play Games service here: sign-in fails and nothing else is reached.</summary>
	public static class GooglePlayCenterWrapper
	{
		public const string leaderboard_kill_board = "leaderboard_kill_board", achievement_6 = "achievement_6";
		public static event Action onSignInFailedEvent, onSignInSucceededEvent;

		public static void beginSignIn()
		{
			Debug.Log("[games] sign-in");
			onSignInFailedEvent?.Invoke();
		}

		public static void showLeaderboard(string id) { Debug.Log("[games] not signed in: leaderboard " + id); }
		public static void showAcievements() { Debug.Log("[games] not signed in: achievements"); }
		public static void unlockAchievement(string id) { Debug.Log("[games] not signed in: unlock " + id); }
		public static void SubmitScore(string board, long score) { Debug.Log("[games] not signed in: score " + score + " to " + board); }
	}
}
