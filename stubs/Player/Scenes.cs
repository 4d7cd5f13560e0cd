// The scenes, as a Unity scene file would hold them: blank placeholder objects named as the scripts find them,
// with the components and public fields the scripts use, and buttons wired to the scripts' public handlers.
using System;
using System.Linq;
using SelteMex;
using TorlaRa;
using UnityEngine;
using UnityEngine.UI;

namespace Player
{
	public static class Scenes
	{
		const string Sku = "paraglider.stunts.remove.ads";

		public static void Register()
		{
			Engine.scenes["MainMenu"] = MainMenu;
			Engine.scenes["LevelSelection"] = LevelSelection;
			for (int n = 1; n <= 8; n++) Engine.scenes["Scene" + n] = Level;
			Engine.scenes["AdExample"] = AdExample;
		}

		static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0, string tag = "Untagged", bool active = true)
		{
			var go = new GameObject(name) { tag = tag };
			go.transform.parent = parent?.transform;
			go.transform.localPosition = new Vector3(x, y, z);
			go.SetActive(active);
			return go;
		}

		static GameObject Btn(string name, GameObject parent, Action click, Action down = null, Action up = null, bool active = true)
		{
			var go = Obj(name, parent, active: active);
			go.AddComponent<Image>();
			var b = go.AddComponent<Button>();
			b.click = click;
			b.down = down;
			b.up = up;
			return go;
		}

		static Collider Body(GameObject go, float radius, bool trigger = false)
		{
			var c = go.AddComponent<Collider>();
			c.radius = radius;
			c.isTrigger = trigger;
			return c;
		}

		static Animation Clips(GameObject go, params string[] names)
		{
			var a = go.AddComponent<Animation>();
			a.Add(names);
			return a;
		}

		static GameObject Loading()
		{
			var screen = Obj("LoadingScreen", active: false);
			for (int i = 1; i <= 4; i++) Obj("Loading" + i, screen, active: false);
			return screen;
		}

		static GameObject Store()
		{
			var go = Obj("InAppPurchases");
			var iap = go.AddComponent<AndroidInAppPurchases>();
			iap.SKUs = new[] { Sku };
			iap.googlePublicKey = "";
			return go;
		}

		static void Ads(SelteMexInitializer ads)
		{
			ads.appPackage = AdNetworkID_Android.PACKAGE_NAME;
			ads.appName = AdNetworkID_Android.EMAIL_SUBJECT;
			ads.AppVersion = AdNetworkID_Android.EMAIL_VERSION;
		}

		static void MainMenu()
		{
			Obj("MM").AddComponent<AudioSource>();
			var menu = Obj("Menu").AddComponent<Main_Menu_Script>();
			var ads = Obj("SelteMex").AddComponent<SelteMexInitializer>();
			Ads(ads);
			ads.ScreenOrientation = SelteMexInitializer.MyEnumeratedType.LandScape;
			ads.DisplayBanner = ads.DisplayInterestitial = ads.logMainMenu = true;
			Store();
			menu.loadingScreenObject = Loading();
			menu.PlayButton = Btn("PlayButton", null, menu.playButton);
			menu.RateButton = Btn("RateButton", null, menu.rateUSButton);
			menu.MoreButton = Btn("MoreButton", null, menu.moreAppsButton);
			menu.RemoveAdsButton = Btn("RemoveAdsButton", null, menu.RemoveAdsButtonPressed);
			menu.app_invite = Btn("InviteButton", null, menu.inviteFreinds);
			menu.logo = Obj("logo");
			menu.RateDialog = Obj("RateDialog", active: false);
			Btn("FeedbackButton", menu.RateDialog, menu.FeedBackButtonClicked);
			Btn("NotNowButton", menu.RateDialog, menu.NotNowButtonClicked);
		}

		static void LevelSelection()
		{
			Obj("Button").AddComponent<AudioSource>();
			var ls = Obj("LevelSelection").AddComponent<LevelSelectionScript>();
			ls.max_levels = 10;
			ls.level_info = Enumerable.Range(1, 10).Select(n => new Sprite { name = "level" + n }).ToArray();
			Store();
			ls.loadingScreenObject = Loading();
			ls.level = Enumerable.Range(1, 10).Select(n =>
			{
				var go = Btn("Level" + n, null, (Action)Delegate.CreateDelegate(typeof(Action), ls, "level" + n + "Button"));
				go.GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
				go.GetComponent<Button>().interactable = false;
				return go;
			}).ToArray();
			ls.level_info_game_object = Obj("LevelInfo");
			ls.level_info_game_object.AddComponent<Image>().sprite = ls.level_info[0];
			Btn("PlayLevel", null, ls.level_info_button_clicked);
			Btn("BackButton", null, ls.backButton);
			ls.unlockAllButton = Btn("UnlockAllButton", null, ls.unlockAllButtonPressed);
		}

		static void AdExample()
		{
			var go = Obj("AdExample");
			Ads(go.AddComponent<SelteMexInitializer>());
			go.AddComponent<PelderixAdExampleScript>();
		}

		/// <summary>One layout serves Scene1 to Scene8; the scripts tell the scenes apart by name.</summary>
		static void Level()
		{
			var gp = Obj("Gameplay Script").AddComponent<GamePlay_Script>();
			var killed = Obj("Target_count_script").AddComponent<NoOfKilled>();
			killed.MaxNo_Killed = new float[9];
			killed.NoOf_Killed = new float[9];
			foreach (var n in new[] { "Button", "GP", "Level_fail", "Level_complete", "SWIM", "Scream", "boatcracking", "GunFire" })
				Obj(n).AddComponent<AudioSource>();
			Obj("HudCamera").AddComponent<AudioScript>();

			var whale = Obj("killer_Whale", null, 0, -50, 0, "Shark");
			whale.AddComponent<CharacterController>();
			Body(whale, 3, true);
			Clips(whale, "idle", "Swim", "jump", "Attack", "Up", "Down");
			whale.AddComponent<RadarSystem>();
			var model = Obj("killer_whale:group", whale);
			Func<string, GameObject> rig = n => Obj(n, active: false);
			GameObject shark2 = rig("Shark2"), shark3 = rig("Shark3"), shark4 = rig("Shark4"), attackShark = rig("AttackShark"), attackBack = rig("AttackShark_back"),
				diverWhale = rig("Diver_whale"), dolphinWhale = rig("Dolphin_Whale"), boat2 = rig("boat2"), boat3 = rig("boat3"),
				waterfall = rig("waterfall"), splash = rig("water splash"), bubbles = rig("bubbles");
			var s = new[] { "s1", "s2", "s3", "s4" }.Select(rig).ToArray();

			gp.main_camera = Obj("MainCamera");
			gp.second_camera = Obj("SecondCamera", active: false);
			gp.third_camera = Obj("ThirdCamera", active: false);
			gp.third_camera.AddComponent<TempCameraMove>();

			gp.gp_1 = Obj("gp_1");
			gp.gp_2 = Obj("gp_2");
			gp.gp_3 = Obj("gp_3");
			var stick = Obj("Joystick", gp.gp_1, 0.12f, 0.2f);
			stick.AddComponent<GUITexture>().pixelInset = new Rect(-64, -64, 128, 128);
			stick.AddComponent<MultiresolutionObject>();
			var joy = stick.AddComponent<PlayerJoyStick>();
			var mouse = stick.AddComponent<PlayerJoyStickMouse>();
			var attack = whale.AddComponent<AttackScript>();
			var upDown = gp.gp_2.AddComponent<MoveUpdown>();
			var jump = Btn("JumpButton", gp.gp_2, joy.isJumping_call_anim, active: false);
			var attackButton = Btn("AttackButton", gp.gp_2, null, () => { attack.PauseForAttack(); joy.PauseForAttack(); joy.isAttacking_call_anim(); }, joy.pointerup);
			Btn("UpButton", gp.gp_2, null, upDown.IsMoveup, upDown.IsMoveupstop);
			Btn("DownButton", gp.gp_2, null, upDown.IsMoveDown, upDown.IsMoveDownStop);
			Btn("PauseButton", gp.gp_3, gp.pause_game_play);
			Btn("CameraButton", gp.gp_3, gp.change_camera_prespective);
			var health = Obj("Health", gp.gp_3).AddComponent<Slider>();
			health.maxValue = 100;
			health.value = 100;
			killed.attackcounter = Obj("Counter", gp.gp_3).AddComponent<Text>();
			Obj("HudScaler", gp.gp_3, 100, 0, 0).AddComponent<MultiResGameObject>();

			joy.player = mouse.player = whale.transform;
			joy.MainCamera = mouse.MainCamera = gp.main_camera;
			mouse.playerObj = whale;
			joy.waterfall = waterfall;
			joy.AttackButton = attackButton;
			joy.water_splash = splash;
			joy.AttackShark = attack.AttackShark = attackShark;
			joy.AttackShark_back = attack.AttackShark_back = attackBack;
			joy.shark_backgrd = attack.shark_backgrd = model;
			attack.player = whale;
			attack.joystick = stick;
			attack.s1 = s[0]; attack.s2 = s[1]; attack.s3 = s[2]; attack.s4 = s[3];
			attack.Dolphin_Whale = dolphinWhale;
			upDown.player = whale;
			upDown.attackbutton = attackButton;
			upDown.bubbles = bubbles;
			upDown.joystik = stick;

			var sharkAttack = whale.AddComponent<SharkAttack>();
			sharkAttack.Shark = whale;
			sharkAttack.Joystick = stick;
			sharkAttack.Shark2 = shark2; sharkAttack.Shark3 = shark3; sharkAttack.Shark4 = shark4;
			sharkAttack.AttackShark = attackShark;
			sharkAttack.boat2 = boat2; sharkAttack.boat3 = boat3;
			sharkAttack.SharkBackgrd = model;
			sharkAttack.waterfall = waterfall;
			sharkAttack.Diver_whale = diverWhale;

			gp.objective_dailoug = Obj("Objective", active: false);
			Obj("ObjectiveText", Obj("ObjectivePanel", gp.objective_dailoug)).AddComponent<Text>();
			Btn("OK", gp.objective_dailoug, gp.Ok_dailoug_pressed);
			gp.pause_dailoug = Obj("Pause", active: false);
			Btn("Resume", gp.pause_dailoug, gp.resume_game_play);
			gp.level_fail = Obj("LevelFail", active: false);
			gp.level_complete = killed.LevelComplete = Obj("LevelComplete", active: false);
			Btn("Next", gp.level_complete, gp.next_button_pressed);
			foreach (var dialog in new[] { gp.pause_dailoug, gp.level_fail, gp.level_complete })
			{
				Btn("Restart", dialog, gp.restart_game_play);
				Btn("Home", dialog, gp.home);
			}
			gp.loading_screen = Loading();

			for (int i = 1; i <= 2; i++)
			{
				var diver = Obj("Diver" + i, null, i == 1 ? 60 : -60, -50, 0, "Diver");
				Body(diver, 2);
				var scuba = diver.AddComponent<ScubaAttackByShark>();
				scuba.player = whale;
				scuba.healthbar = health;

				var dolphin = Obj("Dolphin" + i, null, 0, -50, i == 1 ? 70 : -70, "Dolphin");
				Body(dolphin, 2);
				dolphin.AddComponent<Animator>();
				dolphin.AddComponent<SWS.splineMove>().enabled = false;
				var zone = Obj("DolphinZone" + i, null, 0, -50, i == 1 ? 70 : -70);
				Body(zone, 10, true);
				zone.AddComponent<DolphinDetection>().Dolphin = dolphin;

				var enemy = Obj("EnemyShark" + i, null, i == 1 ? 70 : -70, -50, i == 1 ? 70 : -70, "EnemyShark");
				Body(enemy, 2);
				Clips(enemy, "Swim", "Attack", "idle", "die");
				var detect = enemy.AddComponent<DetectionScript>();
				detect.destination = detect.target = detect.tr_Player = whale.transform;
				detect.Attackshark = enemy;
				detect.Healthbar = health;
				detect.s1 = s[0]; detect.s2 = s[1]; detect.s3 = s[2]; detect.s4 = s[3];
				var bite = enemy.AddComponent<AttackOnShark>();
				bite.target = whale.transform;
				bite.EnemyShark = enemy;
				bite.Healthbar = health;
				bite.s1 = s[0]; bite.s2 = s[1]; bite.s3 = s[2]; bite.s4 = s[3];
			}
			var boat = Obj("BoatA", null, -70, -22, 70, "Boat");
			Body(boat, 3);
			boat.AddComponent<Boat>();
			Body(Obj("TubePerson", null, 70, -22, -70, "TubePerson"), 2);
			Body(Obj("Jetski", null, -100, -22, 0, "Jetski"), 2);
			var fishes = Obj("Fishes", null, 110, -50, -110, "Fishes");
			Body(fishes, 3);
			var fish = fishes.AddComponent<FishAttackByShark>();
			fish.player = whale;
			fish.healthbar = health;
			var swimmer = Obj("Swimmer", null, 100, -22, 0);
			swimmer.AddComponent<Animator>();
			swimmer.AddComponent<SWS.splineMove>().enabled = false;
			var swimmerZone = Obj("SwimmerZone", null, 100, -22, 0);
			Body(swimmerZone, 10, true);
			swimmerZone.AddComponent<SwimerDetection>().Swimmer = swimmer;

			for (int i = 1; i <= 3; i++)
			{
				var hunterBoat = Obj("HunterBoat" + i, null, i * 40 - 80, -22, 140);
				hunterBoat.AddComponent<Boat>();
				var hunter = Obj("Hunter" + i, hunterBoat, tag: "hunter" + i);
				Body(hunter, 2);
				Obj("Gun", hunter).AddComponent<ShootingScript>().target = whale.transform;
				var cone = Obj("Cone", hunter);
				cone.transform.localEulerAngles = new Vector3(180, 0, 0);
				cone.AddComponent<Renderer>();
				Clips(cone, "Sweep").Play("Sweep");
				var eye = cone.AddComponent<Detection_Script>();
				eye.detection = cone;
				eye.healthbar = health;
				eye.Raycast_lenght = 60;
				eye.Waterfall = waterfall;
			}
			var jumpZone = Obj("JumpZone", null, 0, -26, 110);
			Body(jumpZone, 8, true);
			jumpZone.AddComponent<JumpButtonEnableScript>().jumpButton = jump;
		}
	}
}
