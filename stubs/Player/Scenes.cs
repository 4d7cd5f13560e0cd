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

		static T Add<T>(GameObject go) where T : Component, new() { return go.AddComponent<T>(); }

		static GameObject Btn(string name, GameObject parent, Action click, Action down = null, Action up = null, bool active = true)
		{
			var go = Obj(name, parent, active: active);
			Add<Image>(go);
			var b = Add<Button>(go);
			b.click = click;
			b.down = down;
			b.up = up;
			return go;
		}

		static Collider Body(GameObject go, float radius, bool trigger = false)
		{
			var c = Add<Collider>(go);
			c.radius = radius;
			c.isTrigger = trigger;
			return c;
		}

		static Animation Clips(GameObject go, params string[] names)
		{
			var a = Add<Animation>(go);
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
			var iap = Add<AndroidInAppPurchases>(go);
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
			Add<AudioSource>(Obj("MM"));
			var menu = Add<Main_Menu_Script>(Obj("Menu"));
			var ads = Add<SelteMexInitializer>(Obj("SelteMex"));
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
			Add<AudioSource>(Obj("Button"));
			var ls = Add<LevelSelectionScript>(Obj("LevelSelection"));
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
			Add<Image>(ls.level_info_game_object).sprite = ls.level_info[0];
			Btn("PlayLevel", null, ls.level_info_button_clicked);
			Btn("BackButton", null, ls.backButton);
			ls.unlockAllButton = Btn("UnlockAllButton", null, ls.unlockAllButtonPressed);
		}

		static void AdExample()
		{
			var go = Obj("AdExample");
			Ads(Add<SelteMexInitializer>(go));
			Add<PelderixAdExampleScript>(go);
		}

		/// <summary>One layout serves Scene1 to Scene8; the scripts tell the scenes apart by name.</summary>
		static void Level()
		{
			var gp = Add<GamePlay_Script>(Obj("Gameplay Script"));
			var killed = Add<NoOfKilled>(Obj("Target_count_script"));
			killed.MaxNo_Killed = new float[9];
			killed.NoOf_Killed = new float[9];
			foreach (var n in new[] { "Button", "GP", "Level_fail", "Level_complete", "SWIM", "Scream", "boatcracking", "GunFire" })
				Add<AudioSource>(Obj(n));
			Add<AudioScript>(Obj("HudCamera"));

			var whale = Obj("killer_Whale", null, 0, -50, 0, "Shark");
			Add<CharacterController>(whale);
			Body(whale, 3, true);
			Clips(whale, "idle", "Swim", "jump", "Attack", "Up", "Down");
			Add<RadarSystem>(whale);
			var model = Obj("killer_whale:group", whale);
			Func<string, GameObject> rig = n => Obj(n, active: false);
			GameObject shark2 = rig("Shark2"), shark3 = rig("Shark3"), shark4 = rig("Shark4"), attackShark = rig("AttackShark"), attackBack = rig("AttackShark_back"),
				diverWhale = rig("Diver_whale"), dolphinWhale = rig("Dolphin_Whale"), boat2 = rig("boat2"), boat3 = rig("boat3"),
				waterfall = rig("waterfall"), splash = rig("water splash"), bubbles = rig("bubbles");
			var s = new[] { "s1", "s2", "s3", "s4" }.Select(rig).ToArray();

			gp.main_camera = Obj("MainCamera");
			gp.second_camera = Obj("SecondCamera", active: false);
			gp.third_camera = Obj("ThirdCamera", active: false);
			Add<TempCameraMove>(gp.third_camera);

			gp.gp_1 = Obj("gp_1");
			gp.gp_2 = Obj("gp_2");
			gp.gp_3 = Obj("gp_3");
			var stick = Obj("Joystick", gp.gp_1, 0.12f, 0.2f);
			Add<GUITexture>(stick).pixelInset = new Rect(-64, -64, 128, 128);
			Add<MultiresolutionObject>(stick);
			var joy = Add<PlayerJoyStick>(stick);
			var mouse = Add<PlayerJoyStickMouse>(stick);
			var attack = Add<AttackScript>(whale);
			var upDown = Add<MoveUpdown>(gp.gp_2);
			var jump = Btn("JumpButton", gp.gp_2, joy.isJumping_call_anim, active: false);
			var attackButton = Btn("AttackButton", gp.gp_2, null, () => { attack.PauseForAttack(); joy.PauseForAttack(); joy.isAttacking_call_anim(); }, joy.pointerup);
			Btn("UpButton", gp.gp_2, null, upDown.IsMoveup, upDown.IsMoveupstop);
			Btn("DownButton", gp.gp_2, null, upDown.IsMoveDown, upDown.IsMoveDownStop);
			Btn("PauseButton", gp.gp_3, gp.pause_game_play);
			Btn("CameraButton", gp.gp_3, gp.change_camera_prespective);
			var health = Add<Slider>(Obj("Health", gp.gp_3));
			health.maxValue = 100;
			health.value = 100;
			killed.attackcounter = Add<Text>(Obj("Counter", gp.gp_3));
			Add<MultiResGameObject>(Obj("HudScaler", gp.gp_3, 100, 0, 0));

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

			var sharkAttack = Add<SharkAttack>(whale);
			sharkAttack.Shark = whale;
			sharkAttack.Joystick = stick;
			sharkAttack.Shark2 = shark2; sharkAttack.Shark3 = shark3; sharkAttack.Shark4 = shark4;
			sharkAttack.AttackShark = attackShark;
			sharkAttack.boat2 = boat2; sharkAttack.boat3 = boat3;
			sharkAttack.SharkBackgrd = model;
			sharkAttack.waterfall = waterfall;
			sharkAttack.Diver_whale = diverWhale;

			gp.objective_dailoug = Obj("Objective", active: false);
			Add<Text>(Obj("ObjectiveText", Obj("ObjectivePanel", gp.objective_dailoug)));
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
				var scuba = Add<ScubaAttackByShark>(diver);
				scuba.player = whale;
				scuba.healthbar = health;

				var dolphin = Obj("Dolphin" + i, null, 0, -50, i == 1 ? 70 : -70, "Dolphin");
				Body(dolphin, 2);
				Add<Animator>(dolphin);
				Add<SWS.splineMove>(dolphin).enabled = false;
				var zone = Obj("DolphinZone" + i, null, 0, -50, i == 1 ? 70 : -70);
				Body(zone, 10, true);
				Add<DolphinDetection>(zone).Dolphin = dolphin;

				var enemy = Obj("EnemyShark" + i, null, i == 1 ? 70 : -70, -50, i == 1 ? 70 : -70, "EnemyShark");
				Body(enemy, 2);
				Clips(enemy, "Swim", "Attack", "idle", "die");
				var detect = Add<DetectionScript>(enemy);
				detect.destination = detect.target = detect.tr_Player = whale.transform;
				detect.Attackshark = enemy;
				detect.Healthbar = health;
				detect.s1 = s[0]; detect.s2 = s[1]; detect.s3 = s[2]; detect.s4 = s[3];
				var bite = Add<AttackOnShark>(enemy);
				bite.target = whale.transform;
				bite.EnemyShark = enemy;
				bite.Healthbar = health;
				bite.s1 = s[0]; bite.s2 = s[1]; bite.s3 = s[2]; bite.s4 = s[3];
			}
			var boat = Obj("BoatA", null, -70, -22, 70, "Boat");
			Body(boat, 3);
			Add<Boat>(boat);
			Body(Obj("TubePerson", null, 70, -22, -70, "TubePerson"), 2);
			Body(Obj("Jetski", null, -100, -22, 0, "Jetski"), 2);
			var fishes = Obj("Fishes", null, 110, -50, -110, "Fishes");
			Body(fishes, 3);
			var fish = Add<FishAttackByShark>(fishes);
			fish.player = whale;
			fish.healthbar = health;
			var swimmer = Obj("Swimmer", null, 100, -22, 0);
			Add<Animator>(swimmer);
			Add<SWS.splineMove>(swimmer).enabled = false;
			var swimmerZone = Obj("SwimmerZone", null, 100, -22, 0);
			Body(swimmerZone, 10, true);
			Add<SwimerDetection>(swimmerZone).Swimmer = swimmer;

			for (int i = 1; i <= 3; i++)
			{
				var hunterBoat = Obj("HunterBoat" + i, null, i * 40 - 80, -22, 140);
				Add<Boat>(hunterBoat);
				var hunter = Obj("Hunter" + i, hunterBoat, tag: "hunter" + i);
				Body(hunter, 2);
				Add<ShootingScript>(Obj("Gun", hunter)).target = whale.transform;
				var cone = Obj("Cone", hunter);
				cone.transform.localEulerAngles = new Vector3(180, 0, 0);
				Add<Renderer>(cone);
				Clips(cone, "Sweep").Play("Sweep");
				var eye = Add<Detection_Script>(cone);
				eye.detection = cone;
				eye.healthbar = health;
				eye.Raycast_lenght = 60;
				eye.Waterfall = waterfall;
			}
			var jumpZone = Obj("JumpZone", null, 0, -26, 110);
			Body(jumpZone, 8, true);
			Add<JumpButtonEnableScript>(jumpZone).jumpButton = jump;
		}
	}
}
