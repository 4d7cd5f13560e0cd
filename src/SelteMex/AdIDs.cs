/*
 * Static string slots for ad network, analytics and app identifiers; nothing here assigns them, so
 * each stays null until set.
 */
using UnityEngine;
namespace SelteMex {
	public class AdIDs {
		public  static string AdmobBannerID;
		
		public  static string AdmobInterID;
		
		public  static string LeadboltAppTrackerID;
		//Heyzap variables
		public  static string HeyZapPublisherKey;
		public  static string FlurryID;
		public  static string PackageName;
		public  static string GoogleAnalyticsID;
		public  static string AppName;
		public  static string AppBundleID;

		public  static string UnityAdID;
	}
}
