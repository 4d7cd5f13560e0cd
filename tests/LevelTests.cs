/*
 * xUnit tests of the flow around a level: loading screen, objective and OK, the HUD, camera
 * switching, pause, restart, home, next, the kill counter, completion, failure and interstitials.
 * Tests read the component on Gameplay Script and set its test_complete and test_fail flags to
 * force a result. They then check which objects show, Time.timeScale, PlayerPrefs and the printed
 * output.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests
{
	static GamePlay_Script Game { get { return Play.Get<GamePlay_Script>("Gameplay Script"); } }

	[Fact]
	public void StartRemovesTheBannerAndShowsTheObjectiveAfterLoading()
	{
		Play.Start("MainMenu");
		string o = Play.Do("load Scene3");
		Assert.Contains("[ads] banners removed", o);
		Assert.Contains("[ads] screen User started playing : Scene3", o);
		Assert.Equal(1, PlayerPrefs.GetInt("ChartBoastPart"));
		Assert.False(Play.Get<RadarSystem>("killer_Whale").enabled);
		Assert.True(Play.Obj("LoadingScreen").activeSelf);
		// The HUD parts stay hidden while the loading screen shows.
		Assert.False(Play.Obj("gp_1").activeSelf || Play.Obj("gp_2").activeSelf || Play.Obj("gp_3").activeSelf);
		Play.Do("wait 5");
		Assert.False(Play.Obj("LoadingScreen").activeSelf);
		Assert.True(Play.Obj("Objective").activeSelf);
		Assert.Equal("Hunt two Dolphins", Play.Get<Text>("ObjectiveText").text);
	}

	[Fact]
	public void OkShowsTheRadarAndTheHudTwoSecondsLater()
	{
		Play.Start("Scene1");
		Play.Do("wait 5", "click OK");
		Assert.False(Play.Obj("Objective").activeSelf);
		Assert.True(Play.Get<RadarSystem>("killer_Whale").enabled);
		// The HUD comes up between 1.8 and 2.1 s after OK, not at once.
		Play.Do("wait 1.8");
		Assert.False(Play.Obj("gp_1").activeSelf);
		Play.Do("wait 0.3");
		Assert.True(Play.Obj("gp_1").activeSelf && Play.Obj("gp_2").activeSelf && Play.Obj("gp_3").activeSelf);
	}

	[Fact]
	public void CameraButtonCyclesTheThreeCameras()
	{
		Play.Level("Scene1");
		foreach (var camera in new[] { "SecondCamera", "ThirdCamera", "MainCamera" })
		{
			Play.Do("click CameraButton");
			// After each click exactly one camera other than HudCamera is active, wrapping back to
			// MainCamera on the third click.
			Assert.Equal(camera, Engine.objects.FindAll(o => o.name.EndsWith("Camera") && o.name != "HudCamera" && o.activeSelf).Single().name);
		}
	}

	[Theory]
	[InlineData("click PauseButton")]
	[InlineData("key Escape")]
	public void PauseStopsTimeAndResumeRestartsIt(string pause)
	{
		Play.Level("Scene1");
		Play.Do(pause);
		Assert.True(Play.Obj("Pause").activeSelf);
		Assert.False(Play.Obj("GP").activeSelf || Play.Obj("gp_1").activeSelf);
		Assert.True(Time.timeScale < 0.001f);
		Play.Do("click Resume");
		Assert.False(Play.Obj("Pause").activeSelf);
		Assert.True(Play.Obj("GP").activeSelf && Play.Obj("gp_1").activeSelf);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void RestartReloadsTheLevelAndHomeLoadsTheMenu()
	{
		Play.Level("Scene2");
		Assert.Contains("[scene] Scene2", Play.Do("key Escape", "click Restart"));
		// Leaving pause through Restart or Home must set timeScale back to 1.
		Assert.Equal(1, Time.timeScale);
		Play.Do("wait 5", "click OK", "wait 2.5");
		Assert.Contains("[scene] MainMenu", Play.Do("key Escape", "click Home"));
		Assert.Equal(1, Time.timeScale);
	}

	[Theory]
	[InlineData("Scene1", "0/2")]
	[InlineData("Scene2", "0/1")]
	[InlineData("Scene7", "0/4")]
	[InlineData("Scene8", "0/3")]
	public void TheCounterShowsTheScenesTarget(string scene, string counter)
	{
		Play.Start(scene);
		Assert.Equal(counter, Play.Get<Text>("Counter").text);
	}

	[Fact]
	public void MeetingTheTargetCompletesTheLevelOnce()
	{
		Play.Level("Scene1");
		Play.Onto("Diver1", "killer_Whale");
		Play.Do("wait 2");
		Play.Onto("Diver2", "killer_Whale");
		Play.Do("wait 1.6");
		Assert.Equal("2/2", Play.Get<Text>("Counter").text);
		// Both kills still start only one completion routine.
		Assert.Single(Play.Get<NoOfKilled>("Target_count_script").coroutines);
		Assert.False(Play.Obj("LevelComplete").activeSelf);
		string o = Play.Do("wait 2.6", "wait 3");
		Assert.True(Play.Obj("LevelComplete").activeSelf);
		Assert.Equal(1, Play.Get<AudioSource>("Level_complete").plays);
		// Splitting on [vibrate] into two parts means exactly one vibration.
		Assert.Equal(2, o.Split("[vibrate]").Length);
		Assert.False(Play.Obj("gp_1").activeSelf);
		Assert.Equal(2, PlayerPrefs.GetInt("unlockLevel"));
		Play.Do("click Restart");
		Game.test_complete = true;
		Play.Do("wait 0.1");
		// Forcing completion again after a restart must not raise unlockLevel past 2.
		Assert.Equal(2, PlayerPrefs.GetInt("unlockLevel"));
	}

	[Fact]
	public void EachResultShowsOneInterstitialInTurn()
	{
		Play.Start("Scene1");
		// Each round forces a fail and a completion and then reloads, yet shows one interstitial;
		// the list fixes which place is shown over six rounds.
		foreach (var place in new[] { "GamePlay", "GamePlay1", "GamePlay2", "GamePlay3", "GamePlay1", "GamePlay" })
		{
			Game.test_fail = true;
			string o = Play.Do("wait 0.1");
			Game.test_complete = true;
			o += Play.Do("wait 0.1", "load Scene1");
			Assert.Single(o.Split('\n'), l => l.StartsWith("[ads] interstitial"));
			Assert.Contains("[ads] interstitial " + place + "\n", o);
		}
	}

	[Fact]
	public void ABiteAtZeroHealthFailsTheLevelOnce()
	{
		Play.Level("Scene1");
		// With health set to 0, the first bite fails the level; the second bite must not add
		// another fail sound or vibration.
		Play.Get<Slider>("Health").value = 0;
		string o = Play.Onto("EnemyShark1", "killer_Whale");
		o += Play.Onto("EnemyShark2", "killer_Whale", -3);
		Assert.True(Play.Obj("LevelFail").activeSelf);
		Assert.Equal(1, Play.Get<AudioSource>("Level_fail").plays);
		Assert.Equal(2, o.Split("[vibrate]").Length);
		Assert.False(Play.Obj("gp_2").activeSelf);
	}

	[Theory]
	[InlineData("Scene3", "Scene4")]
	[InlineData("Scene8", "MainMenu")]
	public void NextLoadsTheFollowingScene(string scene, string next)
	{
		Play.Start(scene);
		Game.test_complete = true;
		Assert.Contains("[scene] " + next, Play.Do("wait 0.1", "click Next"));
	}
}
