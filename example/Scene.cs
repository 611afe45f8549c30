// The engine's part: builds in code the objects that the game's scene would hold, with the values
// that the inspector would set, under an inactive root, then activates the root.
using System;
using System.Collections.Generic;
using EVP;
using UnityEngine;

/// <summary>
/// Keeps the built tree under root, plus the references later build steps need: menus and menuList
/// while menus are made, driftManager for the slider callbacks and uiCamera for the steering
/// wheels.
/// </summary>
public class Scene
{
	/// <summary>
	/// These layer numbers are set on objects and also shifted into the crash detector's bit mask.
	/// </summary>
	public const int LAYER_OBSTACLE = 8;
	public const int LAYER_BARRIER = 9;
	public readonly GameObject root = new GameObject("Scene");
	/// <summary>
	/// Each menu is added here as it is made, and buildUI hands the list to the menu manager once,
	/// so a menu made after that hand-off would be left out.
	/// </summary>
	private readonly List<UI_Menu> menuList = new List<UI_Menu>();
	private GameObject menus;
	private DriftManager driftManager;
	private Camera uiCamera;

	public Scene()
	{
		// Everything is added and wired while the root is inactive, so components do not start
		// before their fields are set; the root is activated only at the end of the constructor.
		this.root.SetActive(false);
		// Time scale is static, so it is set to normal speed before this scene's objects start.
		Time.timeScale = 1f;
		add<DataCenter>("DataCenter", this.root);

		// Each manager sits on its own named child, so a path such as
		// Management/GameManagers/LevelManager reaches it.
		GameObject management = child("Management", this.root);
		Management main = management.AddComponent<Management>();
		// Commands later reaches game through Management.Instance to find the selected vehicle.
		ManagementGame game = main.game = management.AddComponent<ManagementGame>();
		ManagementGamePlay gamePlay = main.gamePlay = management.AddComponent<ManagementGamePlay>();
		GameObject managers = game.managersParent = child("GameManagers", management);
		game.levelManager = add<LevelManager>("LevelManager", managers);
		game.gameStartManager = add<GameStartManager>("GameStartManager", managers);
		game.gamePlayModeManager = add<GamePlayModeManager>("GamePlayModeManager", managers);
		game.vehicleManagerAdapter = add<VehicleManagerAdapter>("VehicleManagerAdapter", managers);
		game.garageManager = add<GarageManager>("GarageManager", managers);
		game.purchaseManager = add<PurchaseManager>("PurchaseManager", managers);
		game.rewardManager = add<RewardManager>("RewardManager", managers);
		game.storeManager = add<StoreManager>("StoreManager", managers);
		game.soundManager = add<SoundManager>("SoundManager", managers);
		game.cameraManager = add<CameraManager>("CameraManager", managers);
		game.dailyGiftManager = add<DailyGiftManager>("DailyGiftManager", managers);
		game.socialManager = add<SocialManager>("SocialManager", managers);
		game.developmentManager = add<DevelopmentManager>("DevelopmentManager", managers);
		game.performanceManager = add<PerformanceManager>("PerformanceManager", managers);
		// Rating pays 500 and each of the two other social entries 200.
		game.socialManager.socialItemList = new SocialItem[] {
			new SocialItem { socialItem = SocialData.SocialItems.RATE, reward = 500 },
			new SocialItem { socialItem = SocialData.SocialItems.FACEBOOK, reward = 200 },
			new SocialItem { socialItem = SocialData.SocialItems.TWITTER, reward = 200 }
		};
		GameObject gamePlayManagers = gamePlay.managersParent = child("GamePlayManagers", management);
		gamePlay.parkManager = add<ParkManager>("ParkManager", gamePlayManagers);
		// driftManager is kept for the slider callbacks in buildHUD, which read it when a slider
		// changes.
		gamePlay.driftManager = this.driftManager = add<DriftManager>("DriftManager", gamePlayManagers);
		gamePlay.timeManager = add<TimeManager>("TimeManager", gamePlayManagers);
		gamePlay.vehicleInput = add<VehicleInput>("VehicleInput", gamePlayManagers);
		gamePlay.detectorManager = add<DetectorManager>("DetectorManager", gamePlayManagers);

		GameObject services = child("Services", this.root);
		// AppInfo gets the two page addresses it opens for the social buttons.
		AppInfo appInfo = add<AppInfo>("AppInfo", services);
		appInfo.urlFacebook = "https://www.facebook.com/";
		appInfo.urlTwitter = "https://twitter.com/";
		add<AdvertisementManager>("AdvertisementManager", services);
		add<GameServiceManager>("GameServiceManager", services);
		add<InAppPurchasesManager>("InAppPurchasesManager", services);

		// The order matters: buildWorld returns the ground that every crash detector ignores,
		// buildUI needs the store manager, and activation comes after all wiring.
		GameObject ground = this.buildWorld(game.levelManager, gamePlay.parkManager);
		this.buildVehicles(game.vehicleManagerAdapter, game.garageManager, ground);
		this.buildUI(game.storeManager);
		this.root.SetActive(true);
	}

	/// <summary>
	/// The object at a path of names from the root, as UI/Menus/Home; null when there is none.
	/// </summary>
	public GameObject find(string path)
	{
		// Matching starts below root, so a path never names Scene itself.
		Transform found = this.root.transform;
		foreach (string name in path.Split('/'))
		{
			Transform next = null;
			// Each segment takes the first child with exactly that name, so of two same-named
			// siblings only the earlier one can be reached; for example UI/Menus/Settings finds
			// the menu while UI/Menus/Home/Settings finds the Home button.
			for (int i = 0; i < found.childCount && next == null; i++)
			{
				if (found.GetChild(i).gameObject.name == name)
				{
					next = found.GetChild(i);
				}
			}
			if (next == null)
			{
				// One missing segment ends the search with null; find does not check whether the
				// object is active.
				return null;
			}
			found = next;
		}
		return found.gameObject;
	}

	/// <summary>
	/// Deactivates the root, so that the game's static events let go of this scene.
	/// </summary>
	public void takeDown()
	{
		this.root.SetActive(false);
	}

	//-------------------------------------------------------------------------
	private GameObject buildWorld(LevelManager levelManager, ParkManager parkManager)
	{
		GameObject world = child("World", this.root);
		// Tags and layers here are what the vehicle detectors match: CollidableObject for ground
		// and wall, LAYER_BARRIER for the barrier and Coin for the three coins.
		GameObject ground = collidable("Ground", world, "CollidableObject", 0);
		collidable("Wall", world, "CollidableObject", 0);
		collidable("Barrier", world, "Untagged", LAYER_BARRIER);
		for (int i = 1; i <= 3; i++)
		{
			collidable("Coin" + i, world, "Coin", 0);
		}
		List<ParkObject> levels = new List<ParkObject>();
		// One ParkObject per map and level pair, named map_level, in map-major order; buildUI
		// makes the level buttons in the same order.
		foreach (LevelData.Maps mapID in Enum.GetValues(typeof(LevelData.Maps)))
		{
			foreach (LevelData.Levels levelID in Enum.GetValues(typeof(LevelData.Levels)))
			{
				ParkObject level = add<ParkObject>(mapID + "_" + levelID, world);
				level.mapID = mapID;
				level.levelID = levelID;
				// Only the first level built starts unlocked, since levels is empty only on the
				// first pass.
				level.isLocked = levels.Count > 0;
				// StartPoint is a child of its level, so each level carries its own start
				// transform.
				level.startPoint = child("StartPoint", level.gameObject).transform;
				// Start points form a grid, 50 apart by map and 20 by level: a map with value 1
				// and a level with value 2 start at (60, 0, 50), all facing 90 degrees about the
				// vertical axis.
				level.startPoint.position = new Vector3(50f * (int)mapID + 10f, 0f, 20f * (int)levelID + 10f);
				level.startPoint.eulerAngles = new Vector3(0f, 90f, 0f);
				List<ParkSensor> sensors = new List<ParkSensor>();
				foreach (ParkSensor.Sensor sensor in Enum.GetValues(typeof(ParkSensor.Sensor)))
				{
					// One tagged collider per sensor value, so the park detector's ParkSensor tag
					// matches each of them.
					ParkSensor parkSensor = collidable(sensor.ToString(), level.gameObject, "ParkSensor", 0).AddComponent<ParkSensor>();
					parkSensor.sensor = sensor;
					sensors.Add(parkSensor);
				}
				level.parkActiveSensorList = sensors.ToArray();
				levels.Add(level);
			}
		}
		// Index i here and level button i in buildUI name the same map and level pair.
		levelManager.levelList = levels.ToArray();
		// ParkManager reads its park object every frame, so it starts with the first level.
		parkManager.parkObject = levels[0];
		return ground;
	}

	private void buildVehicles(VehicleManagerAdapter adapter, GarageManager garageManager, GameObject ground)
	{
		GameObject vehicles = child("Vehicles", this.root);
		adapter.vehicleManager = vehicles.AddComponent<VehicleManager>();
		adapter.vehicleStandartInput = vehicles.AddComponent<VehicleStandardInput>();
		// Prices are indexed by the car's enum value, so those values must lie between 0 and 2;
		// with these prices only the first car starts unlocked.
		int[] prices = { 0, 1000, 2500 };
		List<VehicleController> controllers = new List<VehicleController>();
		List<Car> cars = new List<Car>();
		foreach (CarData.Cars carID in Enum.GetValues(typeof(CarData.Cars)))
		{
			VehicleController controller = add<VehicleController>(carID.ToString(), vehicles);
			// Every car gets the same slip and traction values.
			controller.maxDriveSlip = 30f;
			controller.tcRatio = 0.6f;
			GameObject vehicle = controller.gameObject;
			vehicle.AddComponent<Rigidbody>();
			Car car = vehicle.AddComponent<Car>();
			car.carID = carID;
			car.price = prices[(int)carID];
			car.isLocked = car.price > 0;
			vehicle.AddComponent<VehicleAudio>();
			DetectorAttachment attachment = vehicle.AddComponent<DetectorAttachment>();
			// The crash detector reacts to collision starts with any object on the obstacle or
			// barrier layers.
			Detector crash = detector<Detector_Crash>("Crash", vehicle, Detectors.DetectorType.CRASH, Detectors.CollisionType.COLLISION_ENTER, Detectors.CollisionLevel.ANY, "CollidableObject");
			// Mask 768: bit 8 gives 256 and bit 9 gives 512.
			crash.detectionLayer = (1 << LAYER_OBSTACLE) | (1 << LAYER_BARRIER);
			// Replaces the empty list set by detector, so touching the ground is ignored.
			crash.ignoredObjects = new GameObject[] { ground };
			Detector money = detector<Detector_Money>("Money", vehicle, Detectors.DetectorType.MONEY, Detectors.CollisionType.TRIGGER_ENTER, Detectors.CollisionLevel.TAG, "Coin");
			// Coins and park sensors are caught by trigger entry and tag; the money detector also
			// hides the coin it touches.
			money.collisionAction = Detectors.CollisionAction.HIDE_OBJECT;
			Detector park = detector<Detector_Park>("Park", vehicle, Detectors.DetectorType.PARK, Detectors.CollisionType.TRIGGER_ENTER, Detectors.CollisionLevel.TAG, "ParkSensor");
			attachment.detectorsList = new Detector[] { crash, money, park };
			controllers.Add(controller);
			cars.Add(car);
		}
		// Vehicles and garage cars are filled in the same enum order, so index i in both arrays is
		// the same car.
		adapter.vehicleManager.vehicles = controllers.ToArray();
		garageManager.carList = cars.ToArray();
	}

	private static T detector<T>(string name, GameObject vehicle, Detectors.DetectorType type, Detectors.CollisionType collisionType, Detectors.CollisionLevel level, string tag) where T : Detector, new()
	{
		T detector = add<T>(name, vehicle);
		detector.detectorType = type;
		detector.collisionType = collisionType;
		detector.collisionLevel = level;
		detector.tagCollisionObject = tag;
		// Starts every detector with an empty ignore list rather than null; callers may replace it
		// afterwards.
		detector.ignoredObjects = new GameObject[0];
		return detector;
	}

	//-------------------------------------------------------------------------
	private void buildUI(StoreManager storeManager)
	{
		GameObject ui = child("UI", this.root);
		UI_MainManager mainManager = ui.AddComponent<UI_MainManager>();
		mainManager.uiMenuManager = ui.AddComponent<UI_MenuManager>();
		mainManager.uiScreenManager = ui.AddComponent<UI_ScreenManager>();
		// uiCamera is set here because buildHUD, called later, passes it to every steering wheel.
		this.uiCamera = add<Camera>("Camera", ui);
		this.menus = child("Menus", ui);

		// Menus come from menu, so each starts inactive and is recorded in menuList.
		GameObject home = this.menu<UI_Menu>("Home", UI_Menus.Menu.HOME).gameObject;
		add<BtnMenu>("Levels", home).menuType = UI_Menus.Menu.LEVELS_MAP;
		add<BtnPlay>("Drift", home).playMode = GamePlayModes.Mode.DRIFT;
		add<BtnPlay>("Free", home).playMode = GamePlayModes.Mode.FREE;
		add<BtnMenu>("Garage", home).menuType = UI_Menus.Menu.GARAGE;
		add<BtnMenu>("Store", home).menuType = UI_Menus.Menu.STORE;
		add<BtnMenu>("Settings", home).menuType = UI_Menus.Menu.SETTINGS;
		add<BtnActionGame>("Rewards", home).actionType = BtnActionGame.ActionType.REWARDS_CHECK;
		// One social button per social item, named after its value.
		foreach (SocialData.SocialItems social in Enum.GetValues(typeof(SocialData.SocialItems)))
		{
			add<BtnActionSocial>(social.ToString(), home).social = social;
		}
		gameService("Leaderboards", home, GameServices.ServiceType.SHOW_LEADERBOARDS, BtnGameService.ActionType.SHOW);
		gameService("SubmitAndShowLeaderboards", home, GameServices.ServiceType.SHOW_LEADERBOARDS, BtnGameService.ActionType.SUMBIT_AND_SHOW);
		gameService("SubmitLeaderboards", home, GameServices.ServiceType.SUBMIT_LEADERBOARDS, BtnGameService.ActionType.SUMBIT_AND_SHOW);
		gameService("Achievements", home, GameServices.ServiceType.SHOW_ACHIEVEMENTS, BtnGameService.ActionType.SHOW);
		gameService("SubmitAchievements", home, GameServices.ServiceType.SUBMIT_ACHIEVEMENTS, BtnGameService.ActionType.SHOW);
		advertisement("AdBanner", home, Advertisements.Company.ADMOB, Advertisements.Type.BANNER, true);
		advertisement("AdBannerHide", home, Advertisements.Company.ADMOB, Advertisements.Type.BANNER, false);
		advertisement("AdInterstitial", home, Advertisements.Company.ADMOB, Advertisements.Type.INTERSTITIAL, true);
		advertisement("AdVideo", home, Advertisements.Company.UNITY_ADS, Advertisements.Type.VIDEO, true);

		GameObject pause = this.menu<UI_Menu>("Pause", UI_Menus.Menu.PAUSE).gameObject;
		// Pause has resume, restart, settings and home buttons but no Back button.
		add<BtnActionGame>("Resume", pause).actionType = BtnActionGame.ActionType.RESUME;
		add<BtnActionGame>("Restart", pause).actionType = BtnActionGame.ActionType.RESTART;
		add<BtnMenu>("Settings", pause).menuType = UI_Menus.Menu.SETTINGS;
		add<BtnMenu>("Home", pause).menuType = UI_Menus.Menu.HOME;

		UI_Menu_Levels_Map levelsMap = this.menu<UI_Menu_Levels_Map>("LevelsMap", UI_Menus.Menu.LEVELS_MAP);
		List<GameObject> maps = new List<GameObject>();
		foreach (LevelData.Maps mapID in Enum.GetValues(typeof(LevelData.Maps)))
		{
			// Only the first map's panel starts active, since maps is empty only on the first
			// pass.
			maps.Add(child(mapID.ToString(), levelsMap.gameObject, maps.Count == 0));
		}
		levelsMap.maps = maps.ToArray();
		add<BtnMap>("Next", levelsMap.gameObject).actionType = BtnMap.Action.SHOW_NEXT;
		add<BtnMap>("Previous", levelsMap.gameObject).actionType = BtnMap.Action.SHOW_PREVIOUS;
		add<BtnMap>("Open", levelsMap.gameObject).actionType = BtnMap.Action.OPEN_LEVELS;
		add<BtnMap>("None", levelsMap.gameObject).actionType = BtnMap.Action.NONE;
		back(levelsMap.gameObject);

		UI_Menu_Levels levels = this.menu<UI_Menu_Levels>("Levels", UI_Menus.Menu.LEVELS);
		List<BtnLevel> levelButtons = new List<BtnLevel>();
		foreach (LevelData.Maps mapID in Enum.GetValues(typeof(LevelData.Maps)))
		{
			foreach (LevelData.Levels levelID in Enum.GetValues(typeof(LevelData.Levels)))
			{
				BtnLevel button = add<BtnLevel>(mapID + "_" + levelID, levels.gameObject);
				button.mapID = mapID;
				button.levelID = levelID;
				// Every level button gets its own Lock sprite child.
				button.spriceLock = add<UISprite>("Lock", button.gameObject);
				levelButtons.Add(button);
			}
		}
		levels.levelButtons = levelButtons.ToArray();
		back(levels.gameObject);

		GameObject garage = this.menu<UI_Menu>("Garage", UI_Menus.Menu.GARAGE).gameObject;
		add<BtnGarage>("Next", garage).actionType = BtnGarage.ActionType.NEXT_CAR;
		add<BtnGarage>("Previous", garage).actionType = BtnGarage.ActionType.PREVIOUS_CAR;
		add<BtnGarage>("Buy", garage).actionType = BtnGarage.ActionType.BUY_CAR;
		add<BtnGarage>("Select", garage).actionType = BtnGarage.ActionType.SELECT_CAR;
		back(garage);

		GameObject store = this.menu<UI_Menu>("Store", UI_Menus.Menu.STORE).gameObject;
		// The store's items sit under a grid in a scroll view, split into a classic group and an
		// in-app group whose parents the store manager is given.
		UIScrollView scrollView = add<UIScrollView>("ScrollView", store);
		UIGrid_Fix grid = add<UIGrid_Fix>("Grid", scrollView.gameObject);
		grid.scroolView = scrollView;
		GameObject classic = storeManager.storeItemClassicUsedListParent = child("Classic", grid.gameObject);
		// Classic items and their prices: crash allowance 200, double cash 500, double time 300,
		// unlock all cars 2000.
		storeItem<StoreItem_CrashAllowance>("CrashAllowance", classic, StoreData.Classic.CRASH_ALLOWANCE, 200);
		storeItem<StoreItem_DoubleCash>("DoubleCash", classic, StoreData.Classic.DOUBLE_CASH, 500);
		storeItem<StoreItem_DoubleTime>("DoubleTime", classic, StoreData.Classic.DOUBLE_TIME, 300);
		storeItem<StoreItem_UnlockAllCars>("UnlockAllCars", classic, StoreData.Classic.UNLOCK_ALL_CARS, 2000);
		GameObject inAppPurchase = storeManager.storeItemInAppPurchaseUsedListParent = child("InAppPurchase", grid.gameObject);
		StoreItem_VirtualCurrency moneyPack = add<StoreItem_VirtualCurrency>("MoneyPack", inAppPurchase);
		moneyPack.type = StoreData.InAppPurchase.MONEY_PACK_SMALL;
		// valueInt holds the amount as a number and value its display text.
		moneyPack.valueInt = 1000;
		moneyPack.value = "$1000";
		add<BtnInAppPurchase>("Restore", store).action = BtnInAppPurchase.Action.RESTORE;
		add<BtnInAppPurchase>("Cancel", store).action = BtnInAppPurchase.Action.CANCEL;
		back(store);

		GameObject settings = this.menu<UI_Menu>("Settings", UI_Menus.Menu.SETTINGS).gameObject;
		// Each popup starts with a choice and carries a BtnSettingsPopUp for its setting; the
		// choose command sets these values by path.
		popUp("VehicleControl", settings, SettingsData.Settings.VEHICLE_CONTROL, "Wheel");
		popUp("HandMain", settings, SettingsData.Settings.HAND_MAIND, "Right");
		popUp("WorldDrawDistance", settings, SettingsData.Settings.WORLD_DRAW_DISTANCE, "Low");
		back(settings);
		// Handed over only after all seven menus exist.
		mainManager.uiMenuManager.uiMenuList = this.menuList.ToArray();

		this.buildHUD(child("HUD", ui), mainManager.uiScreenManager);
		GameObject gameEnd = child("GameEnd", ui);
		UI_GameEnd win = mainManager.uiScreenManager.uiGameEndWin = add<UI_GameEnd>("Win", gameEnd);
		// Both end screens keep their buttons in a container that starts hidden.
		win.mainContainer = child("Container", win.gameObject, false);
		add<BtnMenu>("Home", win.mainContainer).menuType = UI_Menus.Menu.HOME;
		add<BtnMenu>("Levels", win.mainContainer).menuType = UI_Menus.Menu.LEVELS_MAP;
		// Replay is a level button for the current level and is never locked.
		BtnLevel replay = add<BtnLevel>("Replay", win.mainContainer);
		replay.levelPlay = LevelManager.LevelPlay.PLAY_CURRENT;
		replay.isLocked = false;
		add<BtnActionGame>("Next", win.mainContainer).actionType = BtnActionGame.ActionType.NEXT;
		UI_GameEnd_Lose lose = mainManager.uiScreenManager.uiGameEndLose = add<UI_GameEnd_Lose>("Lose", gameEnd);
		lose.mainContainer = child("Container", lose.gameObject, false);
		lose.lblGameEnd = add<UILabel>("Info", lose.mainContainer);
		add<BtnMenu>("Home", lose.mainContainer).menuType = UI_Menus.Menu.HOME;
		add<BtnActionGame>("Restart", lose.mainContainer).actionType = BtnActionGame.ActionType.RESTART;
	}

	/// <summary>
	/// Every HUD part. A part object stays active, and the pieces that its setActivePart toggles
	/// start hidden; where that is the part's own object, the part object starts hidden too. The
	/// parts whose setUp does not set their type get it here, as the inspector would.
	/// </summary>
	private void buildHUD(GameObject hud, UI_ScreenManager screenManager)
	{
		UI_GamePlay_Telemetry telemetry = add<UI_GamePlay_Telemetry>("Telemetry", hud);
		telemetry.mainContainer = child("Container", telemetry.gameObject, false);
		// Speed and Time labels start hidden inside the hidden container, while Distance, Gear and
		// the arrow start active.
		telemetry.lblSpeed = add<UILabel>("Speed", telemetry.mainContainer, false);
		telemetry.lblTime = add<UILabel>("Time", telemetry.mainContainer, false);
		telemetry.lblDistance = add<UILabel>("Distance", telemetry.mainContainer);
		telemetry.lblGear = add<UILabel>("Gear", telemetry.mainContainer);
		telemetry.spriteSpeedArrow = add<UISprite>("SpeedArrow", telemetry.mainContainer);

		// MenuButtons starts hidden as a whole, with its Pause and Camera buttons; Pause also
		// carries a BtnMenu set to the PAUSE menu.
		UI_GamePlay_MenuButtons menuButtons = add<UI_GamePlay_MenuButtons>("MenuButtons", hud, false);
		menuButtons.btnPause = add<UIButton>("Pause", menuButtons.gameObject, false);
		menuButtons.btnPause.gameObject.AddComponent<BtnMenu>().menuType = UI_Menus.Menu.PAUSE;
		menuButtons.btnCamera = add<UIButton>("Camera", menuButtons.gameObject, false);

		UI_GamePlay_Crash crash = add<UI_GamePlay_Crash>("Crash", hud);
		crash.crashBox = child("CrashBox", crash.gameObject, false);
		crash.lblCrash = add<UILabel>("Crashes", crash.crashBox);

		UI_GamePlayPart_ParkIndicator parkIndicator = add<UI_GamePlayPart_ParkIndicator>("ParkIndicator", hud);
		parkIndicator.parkIndicator = child("Indicator", parkIndicator.gameObject, false);
		// Parked starts hidden while NotParked, the progress bar and the sensor objects start
		// active inside the hidden indicator.
		parkIndicator.parked = child("Parked", parkIndicator.parkIndicator, false);
		parkIndicator.NotParked = child("NotParked", parkIndicator.parkIndicator);
		parkIndicator.progressBar = add<UIProgressBar>("Progress", parkIndicator.parkIndicator);
		List<UI_Sensor> sensors = new List<UI_Sensor>();
		foreach (ParkSensor.Sensor sensor in Enum.GetValues(typeof(ParkSensor.Sensor)))
		{
			UI_Sensor uiSensor = add<UI_Sensor>(sensor.ToString(), parkIndicator.parkIndicator);
			uiSensor.parkSensor = sensor;
			// Both sprites of each sensor start hidden.
			uiSensor.spriteNotColliding = add<UISprite>("NotColliding", uiSensor.gameObject, false);
			uiSensor.spriteColliding = add<UISprite>("Colliding", uiSensor.gameObject, false);
			sensors.Add(uiSensor);
		}
		parkIndicator.uiSensorList = sensors.ToArray();
		parkIndicator.uiGamePlayPartType = UI_GamePlays.Part.PARK_INDICATOR;

		UI_GamePlay_Drift drift = add<UI_GamePlay_Drift>("Drift", hud);
		drift.driftEqualizer = child("Equalizer", drift.gameObject, false);
		drift.sliderDriveSlip = add<UISlider>("DriveSlip", drift.driftEqualizer);
		drift.sliderTcRatio = add<UISlider>("TcRatio", drift.driftEqualizer);
		// The inspector's wiring of the sliders to the drift manager.
		EventDelegate.Add(drift.sliderDriveSlip.onChange, () => this.driftManager.setVehicleDriveSlip(drift.sliderDriveSlip.value));
		EventDelegate.Add(drift.sliderTcRatio.onChange, () => this.driftManager.setVehicleTcRatio(drift.sliderTcRatio.value));
		drift.driftTimer = child("Timer", drift.gameObject, false);
		drift.lblDriftTimer = add<UILabel>("DriftTime", drift.driftTimer);
		drift.lblDriftTimerBestNow = add<UILabel>("BestNow", drift.driftTimer);
		drift.lblDriftTimerBestAllTime = add<UILabel>("BestAllTime", drift.driftTimer);
		drift.driftTimer2 = child("Timer2", drift.gameObject, false);
		drift.lblDriftMoney = add<UILabel>("DriftMoney", drift.driftTimer2);
		drift.lblDriftMoneyEarned = add<UILabel>("MoneyEarned", drift.driftTimer2);
		drift.lblTotalMoney = add<UILabel>("TotalMoney", drift.driftTimer2);

		// Each of the three control parts starts hidden and gets its own wheel and arrows.
		UI_GamePlay_VehicleControls controls = add<UI_GamePlay_VehicleControls>("VehicleControls", hud, false);
		controls.wheel = this.wheel(controls.gameObject);
		controls.arrows = child("Arrows", controls.gameObject, false);
		controls.uiGamePlayPartType = UI_GamePlays.Part.VEHICLE_CONTROLS;
		UI_GamePlay_VehicleControlsPark controlsPark = add<UI_GamePlay_VehicleControlsPark>("VehicleControlsPark", hud, false);
		controlsPark.wheel = this.wheel(controlsPark.gameObject);
		controlsPark.arrows = child("Arrows", controlsPark.gameObject, false);
		controlsPark.btnGasSlider = child("GasSlider", controlsPark.gameObject, false);
		controlsPark.timer = child("Timer", controlsPark.gameObject, false);
		controlsPark.uiGamePlayPartType = UI_GamePlays.Part.VEHICLE_CONTROLS_PARK;
		UI_GamePlay_VehicleControlsDrift controlsDrift = add<UI_GamePlay_VehicleControlsDrift>("VehicleControlsDrift", hud, false);
		controlsDrift.wheel = this.wheel(controlsDrift.gameObject);
		controlsDrift.arrows = child("Arrows", controlsDrift.gameObject, false);
		controlsDrift.btnGas = child("Gas", controlsDrift.gameObject, false);
		controlsDrift.uiGamePlayPartType = UI_GamePlays.Part.VEHICLE_CONTROLS_DRIFT;

		// All eight parts, in one list for the screen manager.
		screenManager.uiGamePlayPartList = new UI_GamePlayPart[] { telemetry, menuButtons, crash, parkIndicator, drift, controls, controlsPark, controlsDrift };
	}

	/// <summary>
	/// Builds a hidden wheel widget at (200, 150, 0) whose steering input reads through the UI
	/// camera, so uiCamera must be set before this runs.
	/// </summary>
	private GameObject wheel(GameObject parent)
	{
		UIWidget widget = add<UIWidget>("Wheel", parent, false);
		widget.transform.position = new Vector3(200f, 150f, 0f);
		VehicleSteerWheelInput input = widget.gameObject.AddComponent<VehicleSteerWheelInput>();
		input.uiWidget = widget;
		input.camera = this.uiCamera;
		return widget.gameObject;
	}

	//-------------------------------------------------------------------------
	private T menu<T>(string name, UI_Menus.Menu type) where T : UI_Menu, new()
	{
		// Made inactive, given its menu type and recorded for the menu manager.
		T menu = add<T>(name, this.menus, false);
		menu.menuType = type;
		this.menuList.Add(menu);
		return menu;
	}

	private static void back(GameObject menu)
	{
		// Every menu but Home and Pause gets a Back button.
		add<BtnActionGame>("Back", menu).actionType = BtnActionGame.ActionType.MENU_BACK;
	}

	private static void gameService(string name, GameObject parent, GameServices.ServiceType serviceType, BtnGameService.ActionType actionType)
	{
		BtnGameService button = add<BtnGameService>(name, parent);
		button.serviceType = serviceType;
		button.actionType = actionType;
	}

	private static void advertisement(string name, GameObject parent, Advertisements.Company company, Advertisements.Type type, bool isShow)
	{
		BtnAdvertisement button = add<BtnAdvertisement>(name, parent);
		button.company = company;
		button.type = type;
		button.isShow = isShow;
	}

	private static void storeItem<T>(string name, GameObject parent, StoreData.Classic type, int price) where T : StoreItem_Classic, new()
	{
		T item = add<T>(name, parent);
		item.type = type;
		item.price = price;
	}

	private static void popUp(string name, GameObject parent, SettingsData.Settings setting, string value)
	{
		UIPopupList popUpList = add<UIPopupList>(name, parent);
		popUpList.value = value;
		popUpList.gameObject.AddComponent<BtnSettingsPopUp>().setting = setting;
	}

	private static GameObject collidable(string name, GameObject parent, string tag, int layer)
	{
		// A Collider on a new child, then its tag and layer; the caller gets the object, not the
		// collider.
		GameObject collidable = add<Collider>(name, parent).gameObject;
		collidable.tag = tag;
		collidable.layer = layer;
		return collidable;
	}

	private static GameObject child(string name, GameObject parent, bool active = true)
	{
		GameObject go = new GameObject(name);
		// Active state is set before parenting; an active child stays out of the hierarchy while
		// any parent is inactive, as everything is during building.
		go.SetActive(active);
		go.transform.SetParent(parent.transform);
		return go;
	}

	private static T add<T>(string name, GameObject parent, bool active = true) where T : Component, new()
	{
		// Every call makes a new object named by name, even when several share a parent and a
		// name.
		return child(name, parent, active).AddComponent<T>();
	}
}
