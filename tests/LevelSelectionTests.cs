/*
 * xUnit tests of level selection. They set unlockLevel in PlayerPrefs and drive the menu with
 * scripted clicks and keys. They then check which level buttons open, what a click prints, which
 * scene loads and what a purchase unlocks.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelSelectionTests
{
	/// <summary>
	/// A saved 0 writes no key, yet level 1 still opens; with all ten open, the unlock-all button
	/// hides.
	/// </summary>
	[Theory]
	[InlineData(0, 1, true)]
	[InlineData(3, 3, true)]
	[InlineData(10, 10, false)]
	public void LevelsBelowTheUnlockedOneOpenAndTheRestStayLocked(int saved, int open, bool unlockAllShown)
	{
		Play.Start("MainMenu");
		if (saved > 0) PlayerPrefs.SetInt("unlockLevel", saved);
		Play.Do("click PlayButton", "wait 0.1");
		for (int n = 1; n <= 10; n++)
		{
			Assert.Equal(n <= open, Play.Get<Button>("Level" + n).interactable);
			// Locked levels are drawn at half alpha as well as made non-interactable.
			Assert.Equal(n <= open ? 1f : 0.5f, Play.Get<Image>("Level" + n).color.a);
		}
		Assert.Equal(unlockAllShown, Play.Obj("UnlockAllButton").activeSelf);
		// Clicking the first locked level is refused, and the output reports it.
		if (open < 10) Assert.Contains("Level" + (open + 1) + " is not interactable", Play.Do("click Level" + (open + 1)));
	}

	[Fact]
	public void ALevelButtonShowsItsPicture()
	{
		Play.Start("LevelSelection");
		PlayerPrefs.SetInt("unlockLevel", 10);
		Play.Do("load LevelSelection", "wait 0.1");
		Assert.Contains("[ads] screen Level 9 clicked", Play.Do("click Level9"));
		Assert.Equal("level9", Play.Get<Image>("LevelInfo").sprite.name);
		Assert.Equal(1, Play.Get<AudioSource>("Button").plays);
	}

	[Theory]
	[InlineData("Level1", "Scene1")]
	[InlineData("Level8", "Scene8")]
	public void PlayLevelLoadsTheSceneShownAndDropsTheMusic(string button, string scene)
	{
		Play.Start("MainMenu");
		PlayerPrefs.SetInt("unlockLevel", 10);
		Play.Do("click PlayButton", "wait 0.1", "click " + button);
		Assert.Contains("[scene] " + scene, Play.Do("click PlayLevel"));
		Assert.DoesNotContain(Engine.objects, o => o.name == "MM");
	}

	[Fact]
	public void BackOrEscapeReturnsToTheMenuWithoutTheOldMusic()
	{
		Play.Start("MainMenu");
		Assert.Contains("[scene] MainMenu", Play.Do("click PlayButton", "click BackButton"));
		// Coming back must leave a single MM object, not one per visit.
		Assert.Single(Engine.objects.FindAll(o => o.name == "MM"));
		Assert.Contains("[scene] MainMenu", Play.Do("click PlayButton", "key Escape"));
		Assert.Single(Engine.objects.FindAll(o => o.name == "MM"));
	}

	[Fact]
	public void UnlockAllChangesNothingUnpaidAndUnlocksEveryLevelOncePaid()
	{
		Play.Start("LevelSelection");
		Assert.Contains("[billing] purchase paraglider.stunts.remove.ads", Play.Do("click UnlockAllButton"));
		Assert.True(Play.Obj("UnlockAllButton").activeSelf);
		// The click only asks billing to buy; nothing unlocks until Pay reports the purchase,
		// which then sets all ten.
		Assert.Equal(0, PlayerPrefs.GetInt("unlockLevel"));
		Play.Pay("paraglider.stunts.remove.ads");
		Assert.Equal(10, PlayerPrefs.GetInt("unlockLevel"));
		Assert.False(Play.Obj("UnlockAllButton").activeSelf);
	}
}
