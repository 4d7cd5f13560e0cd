/*
 * Drives the SDK wrappers directly rather than through the menu: the buttons of the AdExample
 * scene, the SelteMex initializer's network callbacks, and the billing events. Play.Raise uses
 * reflection to invoke the private static delegates of OpenIABEventManager. The last test checks
 * which StaticVariables fields resetValues clears and which it keeps.
 */
using SelteMex;
using UnityEngine;
using Xunit;

public class SdkTests
{
	[Fact]
	public void EveryButtonOfTheAdExampleReachesTheSdk()
	{
		Play.Start("MainMenu");
		Play.Do("load AdExample", "wait 0.1");
		var expected = new[]
		{
			("MainMenu", "[ads] interstitial MainMenu"), ("BackToMenu", "[ads] interstitial BackToMenu"), ("Pause", "[ads] interstitial Pause"),
			("GamePlay", "[ads] interstitial GamePlay"), ("GamePlay1", "[ads] interstitial GamePlay1"),
			("Sign In", "[games] sign-in\nSign In Failed...."), ("Leaderboard", "[games] not signed in: leaderboard leaderboard_kill_board"),
			("Achievements", "[games] not signed in: achievements"), ("Unlock Acheivement", "[games] not signed in: unlock achievement_6"),
			("Submit Score", "[games] not signed in: score 99999 to leaderboard_kill_board"), ("Log Screen", "[ads] screen MainMenu"),
			("Log Event", "[ads] event Category CLicked"), ("Log Transaction", "[ads] transaction Category Action Label 20"),
			("Send Invite", "[ads] invite New Game: Try this awesome game."), ("Rewarded Video", "[ads] video\nUser Incentivize Call Back. Update Prefs Here"),
		};
		// Assert.Equal needs the echoed command and exactly one result line, with nothing else
		// printed. The games buttons report not signed in because sign-in fails.
		foreach (var (label, line) in expected)
			Assert.Equal("> gui " + label + "\n" + line + "\n", Play.Do("gui " + label));
	}

	[Theory]
	[InlineData("{}")]
	[InlineData(null)]
	public void EitherAnswerOfTheAdServerFinishesTheSdksStart(string data)
	{
		Play.Start("MainMenu");
		// Clearing the flag first proves that the callback itself sets it again.
		MelrovikAds.melrovikAdsSdk_initialized = false;
		var ads = Play.Get<SelteMexInitializer>("SelteMex");
		// Both a failure and a success with an empty JSON object must finish the start and print
		// ready.
		if (data == null) ads.NetworkCallFailure("unreachable");
		else ads.NetworkCallSuccess(data);
		Assert.True(MelrovikAds.melrovikAdsSdk_initialized);
		Assert.Equal("[ads] ready\n", Play.Do());
	}

	[Fact]
	public void TheStoreStartsWithTheSkusAndLogsItsFailures()
	{
		Assert.Contains("[billing] ready paraglider.stunts.remove.ads", Play.Start("MainMenu"));
		// Each failure event prints its own line with the error text, in the order the events were
		// raised.
		Play.Raise("billingNotSupportedEvent", "no store");
		Play.Raise("queryInventoryFailedEvent", "offline");
		Play.Raise("consumePurchaseFailedEvent", "busy");
		Assert.Equal("Billing not Supported. With Error::no store\nqueryInventoryFailedEvent Failed. With Error::offline\nconsumePurchaseFailedEvent Failed. With Error::busy\n", Play.Do());
	}

	[Fact]
	public void APaidPurchaseIsQueriedConsumedAndReported()
	{
		Play.Start("MainMenu");
		// Starting the purchase first makes the later events belong to a pending buy.
		Play.Do("click RemoveAdsButton");
		Play.Raise("purchaseSucceededEvent", new OnePF.Purchase { Sku = "paraglider.stunts.remove.ads" });
		// A null inventory and one without the sku both leave the ads on. Across the three events
		// only the query issued after the purchase succeeded is printed.
		Play.Raise("queryInventorySucceededEvent", new object[] { null });
		Play.Raise("queryInventorySucceededEvent", new OnePF.Inventory(new OnePF.Purchase { Sku = "other" }));
		Assert.False(MelrovikAds.areAllAdsRemoved());
		Assert.Equal("InAppPurchases::QueryInventory\n", Play.Do());
		// Only an inventory that holds the sku consumes the product, logs the screen, calls the
		// callback object and removes the ads.
		Play.Raise("queryInventorySucceededEvent", new OnePF.Inventory(new OnePF.Purchase { Sku = "paraglider.stunts.remove.ads" }));
		Assert.Contains("InAppPurchases::consumeProduct\n[ads] screen In App For Remove Ads PurchaseSuccessful\nInAppPurchases::callbackObj.PurchaseSuccessful", Play.Do());
		Assert.True(MelrovikAds.areAllAdsRemoved());
	}

	[Fact]
	public void ResetValuesResetsTheRoundAndKeepsScoreLevelAndSettings()
	{
		Play.Start("MainMenu");
		// Every round field is set away from its default so that resetValues has something to
		// undo.
		StaticVariables.CrocodileHealth = StaticVariables.isDeathAppear = StaticVariables.TigerAttack = StaticVariables.game_Pause = true;
		StaticVariables.mHealth = 5;
		StaticVariables.timeFloat = 1;
		StaticVariables.NoofAnimalsDied = 3;
		StaticVariables.score = 40;
		StaticVariables.currentLevel = 4;
		StaticVariables.isSound = false;
		StaticVariables.resetValues();
		Assert.False(StaticVariables.CrocodileHealth || StaticVariables.isDeathAppear || StaticVariables.TigerAttack || StaticVariables.game_Pause);
		// After the reset, health is 100, the timer is 60 and the death count is 0, while score,
		// level and sound are kept.
		Assert.Equal(new float[] { 100, 60, 0 }, new float[] { StaticVariables.mHealth, StaticVariables.timeFloat, StaticVariables.NoofAnimalsDied });
		Assert.Equal(new object[] { 40, 4, false }, new object[] { StaticVariables.score, StaticVariables.currentLevel, StaticVariables.isSound });
	}
}
