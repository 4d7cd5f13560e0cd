/*
 * xUnit tests of the enemies and props in the levels. Each one loads a scene through Play and
 * drives it with text steps such as move, wait, click and key. It then checks health, animation
 * clips, colours, positions and counters on objects looked up by name. Theory rows carry the
 * values that differ by scene.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FoeTests
{
	static float Health { get { return Play.Get<Slider>("Health").value; } }

	[Fact]
	public void EachBiteOfAnEnemySharkTakesAQuarterOfTheHealth()
	{
		Play.Level("Scene1");
		Play.Onto("EnemyShark1", "killer_Whale");
		// Each bite takes 25: the slider reads 75 after one and 50 after two, and LevelFail stays
		// hidden at 50.
		Assert.Equal(75, Health);
		Assert.Equal("Attack", Play.Get<Animation>("EnemyShark1").playing);
		Assert.True(Play.Obj("s1").activeSelf);
		Play.Do("move EnemyShark1 0 -50 30");
		Play.Onto("EnemyShark1", "killer_Whale");
		Assert.Equal(50, Health);
		Assert.False(Play.Obj("LevelFail").activeSelf);
	}

	[Theory]
	[InlineData("Scene2", 60)]
	[InlineData("Scene5", 55)]
	[InlineData("Scene1", 75)]
	public void AnEnemySharkChasesWithinFiftyAndStrikesByScene(string scene, float health)
	{
		Play.Level(scene);
		Play.Do("move EnemyShark1 0 -50 8", "wait 0.3");
		Assert.Equal("Swim", Play.Get<Animation>("EnemyShark1").playing);
		// Within 0.3 s of being placed at z 8, the shark is swimming and has already moved below z
		// 7.5.
		Assert.True(Play.Obj("EnemyShark1").transform.position.z < 7.5f);
		Play.Do("wait 5");
		Assert.Equal("Attack", Play.Get<Animation>("EnemyShark1").playing);
		// Five seconds of strikes must leave exactly the row's value, so bite damage and pace are
		// checked per scene.
		Assert.Equal(health, Health);
		Play.Do("move EnemyShark1 0 -50 80");
		Assert.Equal("idle", Play.Get<Animation>("EnemyShark1").playing);
	}

	[Theory]
	[InlineData("Scene2", 90)]
	[InlineData("Scene8", 50)]
	[InlineData("Scene1", 100)]
	public void AHuntersConeThatSeesTheWhaleFiresAndTakesHealthByScene(string scene, float health)
	{
		Play.Level(scene);
		// The cone is the hunter's second child, so this depends on child order.
		var cone = Play.Obj("Hunter2").transform.GetChild(1).gameObject;
		Assert.Equal(Color.green, cone.renderer.material.color);
		Play.Do("move killer_Whale 0 -50 140", "wait 0.2");
		// Red is checked as 255, not 1 as in Color.green, so the cone's seen colour is on a 0 to
		// 255 scale.
		Assert.Equal(255, cone.renderer.material.color.r);
		Assert.False(cone.animation.enabled);
		Assert.Equal(1, Play.Get<AudioSource>("GunFire").plays);
		Play.Do("wait 2");
		Assert.Equal(health, Health);
		Play.Do("move killer_Whale 0 -50 0");
		Assert.Equal(Color.green, cone.renderer.material.color);
		Assert.True(cone.animation.enabled);
	}

	[Fact]
	public void ZonesStartTheDolphinAndTheSwimmerWhenTheWhaleEnters()
	{
		Play.Level("Scene3");
		Play.Onto("killer_Whale", "Dolphin1", -9);
		Assert.True(Play.Get<Animator>("Dolphin1").bools["IsSwim"]);
		Assert.True(Play.Get<SWS.splineMove>("Dolphin1").enabled);
		Assert.True(Play.Obj("Dolphin1").activeSelf);
		Assert.False(Play.Get<SWS.splineMove>("Swimmer").enabled);
		Play.Onto("killer_Whale", "Swimmer", -9);
		Assert.True(Play.Get<Animator>("Swimmer").bools["IsSwim"]);
		Play.Do("wait 1");
		Assert.True(Play.Obj("Swimmer").transform.position.z > 3);
	}

	[Theory]
	[InlineData("Fishes")]
	[InlineData("Diver2")]
	public void FishAndDiversMakeTheWhaleAttack(string prey)
	{
		Play.Level("Scene2");
		Play.Onto(prey, "killer_Whale");
		Assert.Equal("Attack", Play.Get<Animation>("killer_Whale").playing);
	}

	[Fact]
	public void BoatsBobGunsAimAndTheThirdCameraFlies()
	{
		Play.Level("Scene1");
		Assert.NotEqual(-22, Play.Obj("BoatA").transform.position.y);
		Assert.InRange(Play.Obj("BoatA").transform.position.y, -22.2f, -21.8f);
		float roll = Play.Obj("BoatA").transform.localEulerAngles.z;
		// The roll is read in [0, 360), so a small negative roll shows as 357 or more.
		Assert.True(roll > 0.01f && roll <= 3 || roll >= 357);
		var gun = Play.Obj("Hunter1").transform.GetChild(0);
		Play.Do("move killer_Whale -100 -50 140");
		// With the whale at x -100, the gun's yaw turns to about 270.
		Assert.InRange(gun.eulerAngles.y, 269.9f, 270.1f);
		Play.Do("click CameraButton", "click CameraButton", "key W 1");
		Assert.InRange(Play.Obj("ThirdCamera").transform.position.z, 199, 201);
		Play.Do("key RightArrow 1");
		Assert.InRange(Play.Obj("ThirdCamera").transform.eulerAngles.y, 39, 41);
	}

	[Fact]
	public void ScreenSizesAreRefitFromTheDesignScreen()
	{
		Play.Level("Scene1");
		Rect inset = Play.Get<GUITexture>("Joystick").pixelInset;
		// The inset grows in width by 1.0667 (192 to 204.8) but keeps its height of 192, while
		// getX and getY scale by 1.6 (400 to 640) and 1.5 (240 to 360).
		Assert.Equal(new[] { -102.4f, -96, 204.8f, 192 }, new[] { inset.x, inset.y, inset.width, inset.height }, (a, b) => System.Math.Abs(a - b) < 0.01f);
		var scaler = Play.Obj("HudScaler").transform;
		Assert.Equal(1.0667f, scaler.localScale.x, 3);
		Assert.Equal(106.67f, scaler.localPosition.x, 2);
		Assert.Equal(640, Utils.getX(400));
		Assert.Equal(360, Utils.getY(240));
		Assert.Equal(853.33f, Utils.getVector3(new Vector3(800, 5, 0)).x, 2);
		Assert.Equal(1.264f, Utils.getMultiObjectX(scaler), 3);
		Assert.True(Utils.isInternetConnected());
	}
}
