/*
 * Checks the main menu scene through the Play helper. Each test calls Play.Start, which restores
 * the engine's and the game's statics and loads the scene. Play.Do then runs player commands and
 * returns only what was printed since the last read. The asserts match the tagged lines that the
 * ads, url and billing code print.
 */
using SelteMex;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void StartConfiguresTheAdsOnceAndCyclesTheLoadingScreen()
	{
		string o = Play.Start("MainMenu");
		Assert.StartsWith("[scene] MainMenu", o);
		// The embedded newline requires the ready line to follow the config line directly.
		Assert.Contains("[ads] config com.example.angrywhale.simulator2016 Killer Whale Hunt 1.0\n[ads] ready", o);
		Assert.Contains("[ads] banner MainMenu", o);
		Assert.Contains("[ads] interstitial MainMenu", o);
		Assert.Contains("[ads] screen Main Menu", o);
		// The loading screen advances on a timer: Loading1 at start, Loading2 after 0.5 s, and the
		// whole LoadingScreen is hidden 2 s later.
		Assert.True(Play.Obj("Loading1").activeSelf);
		Play.Do("wait 0.5");
		Assert.True(Play.Obj("Loading2").activeSelf);
		Play.Do("wait 2");
		Assert.False(Play.Obj("LoadingScreen").activeSelf);
		Assert.False(Play.Obj("Loading4").activeSelf);
		o = Play.Do("click PlayButton");
		Assert.True(Play.Obj("MM").activeSelf);
		// Both outputs are joined, so going to level selection and back must not configure the ads
		// a second time.
		Assert.DoesNotContain("[ads] config", o + Play.Do("click BackButton", "wait 0.1"));
	}

	[Fact]
	public void BackToTheMenuAlternatesItsInterstitialAndConsumesTheFlag()
	{
		Play.Start("MainMenu");
		string o = Play.Do("click PlayButton", "click BackButton", "wait 0.1");
		Assert.Contains("[ads] interstitial MainMenu\n", o);
		Assert.Contains("[ads] interstitial BackToMenu", o);
		// Returning to the menu leaves ChartBoastPart at 0, so the flag was read and cleared.
		Assert.Equal(0, PlayerPrefs.GetInt("ChartBoastPart"));
		o = Play.Do("click PlayButton", "click BackButton", "wait 0.1");
		// On the second return the menu asks for MainMenu1 instead of MainMenu, so the
		// interstitial alternates.
		Assert.Contains("[ads] interstitial MainMenu1", o);
		// Leaving a level through Escape and Home also sets the back-to-menu path.
		o = Play.Do("load Scene1", "key Escape", "click Home", "wait 0.1");
		// The trailing newline tells MainMenu apart from MainMenu1, so the alternation has wrapped
		// on this third return.
		Assert.Contains("[ads] interstitial MainMenu\n", o);
		Assert.Contains("[ads] interstitial BackToMenu", o);
	}

	[Fact]
	public void EscapeAsksForTheExitAd()
	{
		Play.Start("MainMenu");
		Assert.Contains("[ads] exit ad MainMenu", Play.Do("key Escape"));
	}

	[Fact]
	public void PlayLoadsTheLevelSelection()
	{
		Play.Start("MainMenu");
		Assert.Contains("[scene] LevelSelection", Play.Do("click PlayButton"));
	}

	[Fact]
	public void RateAndMoreOpenTheStorePages()
	{
		Play.Start("MainMenu");
		Assert.Contains("[url] market://details?id=com.example.angrywhale.simulator2016", Play.Do("click RateButton"));
		Assert.Contains("[url] https://play.google.com/store/apps/developer?id=Example%20Studio", Play.Do("click MoreButton"));
	}

	[Fact]
	public void InviteSendsTheGamesTitle()
	{
		Play.Start("MainMenu");
		Assert.Contains("[ads] invite Invitation to Play : " + AdNetworkID_Android.EMAIL_SUBJECT + ": Hello", Play.Do("click InviteButton"));
	}

	[Fact]
	public void RemoveAdsFailsUnpaidAndRemovesTheAdsOncePaid()
	{
		Play.Start("MainMenu");
		string o = Play.Do("click RemoveAdsButton");
		// Without a store answer the purchase fails, the button stays visible and the ads stay on.
		Assert.Contains("[billing] purchase paraglider.stunts.remove.ads\npurchaseFailedEvent Failed.", o);
		Assert.True(Play.Obj("RemoveAdsButton").activeSelf);
		Assert.False(MelrovikAds.areAllAdsRemoved());
		// Pay raises the purchase-succeeded event and then an inventory that holds the sku.
		Play.Pay("paraglider.stunts.remove.ads");
		Assert.False(Play.Obj("RemoveAdsButton").activeSelf);
		Assert.True(MelrovikAds.areAllAdsRemoved());
		// A fresh load of the menu still hides the button and asks for no interstitial.
		o = Play.Do("load MainMenu", "wait 0.1");
		Assert.False(Play.Obj("RemoveAdsButton").activeSelf);
		Assert.DoesNotContain("[ads] interstitial", o);
	}

	[Fact]
	public void RateDialogHandlersCloseItAndShowTheMenu()
	{
		Play.Start("MainMenu");
		var menu = Play.Get<Main_Menu_Script>("Menu");
		// Only RateDialog is left active, so the handlers must be the ones that show the buttons
		// again.
		foreach (var hide in new[] { "RateDialog", "PlayButton", "RateButton", "RemoveAdsButton" }) Play.Obj(hide).SetActive(hide == "RateDialog");
		menu.FeedBackButtonClicked();
		// A call with no commands just collects what the handler printed.
		Assert.Contains("[android] com.oas.emailcompose.EmailActivity.sendEmail(Killer Whale Hunt, com.example.angrywhale.simulator2016", Play.Do());
		Assert.False(Play.Obj("RateDialog").activeSelf);
		Assert.True(Play.Obj("PlayButton").activeSelf && Play.Obj("RemoveAdsButton").activeSelf);
		Play.Obj("RateDialog").SetActive(true);
		// With the ads removed, NotNow shows the rate button but keeps the remove-ads button
		// hidden.
		MelrovikAds.removeAllAds();
		menu.NotNowButtonClicked();
		Assert.DoesNotContain("[android]", Play.Do());
		Assert.False(Play.Obj("RateDialog").activeSelf || Play.Obj("RemoveAdsButton").activeSelf);
		Assert.True(Play.Obj("RateButton").activeSelf);
	}

	[Fact]
	public void PauseResumeAndQuitReachTheAds()
	{
		Play.Start("MainMenu");
		// Each state change is expected to print twice, and each unpause is followed by a resume
		// line.
		Assert.Contains("[ads] pause True\n[ads] pause True\n", Play.Do("pause"));
		Assert.Contains("[ads] pause False\n[ads] resume\n[ads] pause False\n[ads] resume\n", Play.Do("resume"));
		Assert.Contains("[ads] quit", Play.Do("quit"));
	}
}
