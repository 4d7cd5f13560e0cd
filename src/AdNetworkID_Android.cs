/// <summary>
/// The app's settings for the ad SDK, the store page and the feedback e-mail.
/// </summary>
public class AdNetworkID_Android {
	public const string PACKAGE_NAME = "com.example.angrywhale.simulator2016";
	public const string EMAIL_SUBJECT = "Killer Whale Hunt";
	public const string EMAIL_VERSION = "1.0";
}
