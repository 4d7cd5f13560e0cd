/*
 * Plays whale levels through Play.Level, which starts a scene and waits past its loading screen
 * and objective. Tests steer with touches, mouse, keys and UI buttons, and Play.Onto moves objects
 * into contact. They then check the whale's position, its playing clip, which objects are active,
 * Time.timeScale and the Counter text.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WhaleTests
{
	/// <summary>
	/// The position is read again on every use, so a copy must be stored to compare before and
	/// after.
	/// </summary>
	static Vector3 Whale { get { return Play.Obj("killer_Whale").transform.position; } }
	/// <summary>
	/// Returns the name of the clip the object's Animation reports as playing.
	/// </summary>
	static string Clip(string name) { return Play.Get<Animation>(name).playing; }

	[Fact]
	public void AFingerOnTheJoystickSwimsTheWhaleAndLiftingItStops()
	{
		Play.Level("Scene1");
		// A finger at 200,200 is on the joystick: the whale swims forward and turns, the swim
		// sound repeats, the joystick stays fixed and the clip stays idle.
		Play.Do("touch 200 200 1");
		Assert.True(Whale.z > 0.5f && Whale.x > 0.1f);
		Assert.True(Play.Obj("killer_Whale").transform.eulerAngles.y > 5);
		Assert.True(Play.Get<AudioSource>("SWIM").plays > 20);
		Assert.Equal(new Vector3(0.12f, 0.2f, 0), Play.Obj("Joystick").transform.position);
		Assert.Equal("idle", Clip("killer_Whale"));
		Vector3 before = Whale;
		// A touch at 1000,200 is off the joystick and does not move the whale.
		Play.Do("touch 1000 200 1");
		Assert.Equal(before, Whale);
		// The joystick finger is the second touch, so steering must follow the touch on the
		// joystick rather than the first entry.
		Input.touches.Add(new Touch { position = new Vector2(1000, 200), fingerId = 0 });
		Input.touches.Add(new Touch { position = new Vector2(200, 200), fingerId = 1 });
		Play.Do("wait 0.5");
		Assert.NotEqual(before, Whale);
		// Once the first touch is removed, the remaining finger keeps steering without an
		// exception.
		Input.touches.RemoveAt(0);
		before = Whale;
		Assert.DoesNotContain("[exception]", Play.Do("wait 0.5"));
		Assert.NotEqual(before, Whale);
	}

	[Fact]
	public void TheMouseOnTheJoystickSwimsTheWhaleAndDAttacks()
	{
		Play.Level("Scene1");
		Play.Do("mouse 200 200 1");
		Assert.True(Whale.z > 0.5f);
		Assert.Equal("idle", Clip("killer_Whale"));
		Vector3 before = Whale;
		// Pressing the mouse off the joystick stops swimming, and D attacks without an exception.
		Assert.DoesNotContain("[exception]", Play.Do("mouse 700 200 1", "key D", "wait 1.1"));
		Assert.Equal(before, Whale);
	}

	[Fact]
	public void UpAndDownMoveTheWhaleBetweenTheirLimits()
	{
		Play.Level("Scene1");
		// After 1 s of rising the whale is near -42 with the Up clip. After 3 s more it stops at
		// the upper limit of about -24.5, with the bubbles hidden.
		Play.Do("down UpButton", "wait 1");
		Assert.InRange(Whale.y, -42.2f, -41.5f);
		Assert.Equal("Up", Clip("killer_Whale"));
		Play.Do("wait 3");
		Assert.InRange(Whale.y, -24.6f, -24.3f);
		Assert.False(Play.Obj("bubbles").activeSelf);
		Play.Do("up UpButton");
		Assert.Equal("idle", Clip("killer_Whale"));
		// Ten seconds of diving reach the lower limit of about -94.3 and show the bubbles.
		Play.Do("down DownButton", "wait 10");
		Assert.InRange(Whale.y, -94.5f, -94.2f);
		Assert.True(Play.Obj("bubbles").activeSelf);
		Play.Do("up DownButton");
		Assert.Equal("idle", Clip("killer_Whale"));
	}

	[Theory]
	[InlineData("click JumpButton")]
	[InlineData("key Space")]
	public void AJumpSplashesLandsAndArmsTheAttackButton(string jump)
	{
		Play.Level("Scene1");
		Assert.False(Play.Obj("JumpButton").activeSelf);
		// After an attack the button stays disabled even 1.6 s later; in this test only the jump's
		// landing enables it again.
		Play.Do("down AttackButton", "up AttackButton", "wait 1.6");
		Assert.False(Play.Get<Button>("AttackButton").interactable);
		// An offset of 0 puts the whale exactly on the JumpZone, which shows the jump button.
		Play.Onto("killer_Whale", "JumpZone", 0);
		Play.Do("wait 0.1");
		Assert.True(Play.Obj("JumpButton").activeSelf);
		Play.Do(jump, "wait 0.6");
		Assert.Equal("jump", Clip("killer_Whale"));
		Assert.True(Play.Obj("water splash").activeSelf);
		// At 0.6 s the jump clip plays, the splash is shown and the whale is near -28.1.
		Assert.InRange(Whale.y, -28.1f, -28.05f);
		Play.Do("wait 1.5");
		Assert.False(Play.Obj("water splash").activeSelf);
		Assert.True(Play.Get<Button>("AttackButton").interactable);
		// Moving the whale deep leaves the zone, so the jump button hides again.
		Play.Do("move killer_Whale 0 -50 0", "wait 0.1");
		Assert.False(Play.Obj("JumpButton").activeSelf);
	}

	[Fact]
	public void TheAttackButtonsClipReturnsToTheWhalesLastClip()
	{
		Play.Level("Scene1");
		string o = Play.Do("down AttackButton", "up AttackButton", "wait 0.9");
		Assert.DoesNotContain("[exception]", o);
		// The Attack clip is forced on; after 0.2 s it must go back to idle, the last clip before
		// it.
		Play.Get<Animation>("killer_Whale").Play("Attack");
		Play.Do("wait 0.2");
		Assert.Equal("idle", Clip("killer_Whale"));
	}

	[Fact]
	public void TheThirdHitInAttackWindowsKillsAnEnemyShark()
	{
		Play.Level("Scene1");
		// The shark is placed 3 units along z from the whale, within reach.
		Play.Onto("EnemyShark1", "killer_Whale");
		for (int hit = 1; hit <= 3; hit++)
		{
			// The attack button is re-enabled by hand before each hit because an attack disables
			// it.
			Play.Get<Button>("AttackButton").interactable = true;
			Play.Do("down AttackButton", "up AttackButton");
			// Each hit shows the next marker, s2 to s4, while the counter stays at 0/2.
			Assert.True(Play.Obj("s" + (hit + 1)).activeSelf);
			Assert.Equal("0/2", Play.Get<Text>("Counter").text);
			Play.Do("wait 1.6");
		}
		// The shark dies only after the third hit and a further 1.5 s, which moves the counter to
		// 1/2.
		Play.Do("wait 1.5");
		Assert.False(Play.Obj("EnemyShark1").activeSelf);
		Assert.Equal("1/2", Play.Get<Text>("Counter").text);
	}

	[Theory]
	[InlineData("Scene2", "1/1")]
	[InlineData("Scene5", "0/2")]
	public void OnlyHitsInAWindowCountAndOneHitKillsOnlyInScenesTwoAndSix(string scene, string counter)
	{
		Play.Level(scene);
		Play.Onto("EnemyShark1", "killer_Whale");
		Play.Do("wait 2");
		// Standing next to the shark for 2 s counts no hits; one button attack counts exactly one.
		Assert.Equal(0, Play.Get<AttackScript>("killer_Whale").AttackCount);
		Play.Do("down AttackButton", "up AttackButton", "wait 1.6");
		Assert.Equal(1, Play.Get<AttackScript>("killer_Whale").AttackCount);
		// One hit kills and counts in Scene2 (1/1) but not in Scene5 (0/2).
		Assert.Equal(counter, Play.Get<Text>("Counter").text);
	}

	[Theory]
	[InlineData("Scene3", "1/2")]
	[InlineData("Scene1", "0/2")]
	public void EatingADolphinSlowsTimeAndCountsInItsScenes(string scene, string counter)
	{
		Play.Level(scene);
		// Contact eats the dolphin: its rig shows, time slows to 0.75 for about 2.7 s, and only
		// Scene3 counts the kill.
		Play.Onto("Dolphin1", "killer_Whale");
		Assert.False(Play.Obj("Dolphin1").activeSelf);
		Assert.True(Play.Obj("Dolphin_Whale").activeSelf);
		Assert.Equal(0.75f, Time.timeScale);
		Play.Do("wait 2.7");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Play.Obj("Dolphin_Whale").activeSelf);
		Assert.Equal(counter, Play.Get<Text>("Counter").text);
	}

	[Theory]
	[InlineData("Scene1", "Diver1", "Diver_whale", "1/2")]
	[InlineData("Scene2", "Diver1", "Diver_whale", "0/1")]
	[InlineData("Scene5", "TubePerson", "Shark3", "1/2")]
	[InlineData("Scene2", "Jetski", "Shark3", "1/1")]
	[InlineData("Scene4", "Hunter1", "Shark4", "1/2")]
	[InlineData("Scene5", "Hunter2", "Shark4", "0/2")]
	[InlineData("Scene1", "BoatA", "Shark2", "0/2")]
	[InlineData("Scene1", "Fishes", "AttackShark", "0/2")]
	public void TouchingPreyHidesItPlaysItsRigAndCountsByTheScenesRules(string scene, string prey, string rig, string counter)
	{
		Play.Level(scene);
		Play.Onto("killer_Whale", prey);
		// Contact hides the prey and the whale's own group and shows a rig in their place. After
		// 3.1 s the rig hides, the group returns, and the counter follows each scene's rule.
		Assert.False(Play.Obj(prey).activeSelf);
		Assert.True(Play.Obj(rig).activeSelf);
		Assert.False(Play.Obj("killer_whale:group").activeSelf);
		Play.Do("wait 3.1");
		Assert.False(Play.Obj(rig).activeSelf);
		Assert.True(Play.Obj("killer_whale:group").activeSelf);
		Assert.Equal(counter, Play.Get<Text>("Counter").text);
	}
}
