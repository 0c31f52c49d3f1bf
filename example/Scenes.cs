/*
 * Builds a scene in code for the index Host asks for: 0 is the main menu, 1 the bus or the gun
 * shop as gunShop says, 2 level selection, and any other index up to 22 one shared level layout.
 * Each builder makes objects through Make and its UI helpers, adds the game's scripts and fills
 * their public fields. Each builder also calls UiCamera once, which leaves that camera in ui for
 * Commands to turn object positions into screen points. UI objects sit at x offset UiX and z 10,
 * ahead of that camera along its +z rays, while world objects stay near the origin.
 */
using System;
using UnityEngine;

/// <summary>
/// Makes each scene's objects with the game's scripts on them and wires their fields, as the scene
/// files would: 0 main menu, 1 shop, 2 level selection, 3 to 22 the levels. UI objects stand in front
/// of a UI camera far from the world, so its rays meet only them.
/// </summary>
public static class Scenes {

	/// <summary>
	/// Keeps UI objects and the UI camera's rays far along x from the world colliders, which lie
	/// within 260 units of the origin.
	/// </summary>
	const float UiX = 1000f;

	// The camera whose rays the scene's scripts cast for taps.
	public static Camera ui;
	// Scene 1 holds the GunSelection shop instead of the bus shop.
	public static bool gunShop;

	public static void Build (int scene) {
		// Scene 1 reads gunShop at build time; an index above 22 builds nothing, and a negative
		// one falls through to Level.
		if (scene == 0)
			MainMenu();
		else if (scene == 1 && gunShop)
			GunShop();
		else if (scene == 1)
			BusShop();
		else if (scene == 2)
			LevelSelection();
		else if (scene <= 22)
			Level();
	}

	static GameObject Make (string name, Vector3 position, Transform parent = null) {
		GameObject g = new GameObject(name);
		g.transform.parent = parent;
		// Set after the parent, so this is a world position whatever the parent is.
		g.transform.position = position;
		return g;
	}

	static GameObject UiObject (string name, float x, float y, Transform parent = null) {
		// z 10 puts the object ten units down the UI camera's rays: a button at (0, 60) lands at
		// (1000, 60, 10).
		return Make(name, new Vector3(UiX + x, y, 10), parent);
	}

	static GameObject Button (string name, float x, float y, Transform parent = null) {
		GameObject g = UiObject(name, x, y, parent);
		// The hit box for taps is 60 by 40 world units; through the UI camera one unit is
		// Screen.height / 480 pixels.
		g.AddComponent<BoxCollider>().size = new Vector3(60, 40, 1);
		return g;
	}

	static GameObject Inactive (GameObject g) {
		// Inactive objects are left out of GameObject.Find, so Commands cannot press them until a
		// script shows them.
		g.SetActive(false);
		return g;
	}

	static T Named<T> (string name) where T : UnityEngine.Object, new() {
		// Gives an asset with only its name set, so a script's clip or sprite field is not null.
		T o = new T();
		o.name = name;
		return o;
	}

	static Camera UiCamera (string name) {
		Camera c = Make(name, new Vector3(UiX, 0, 0)).AddComponent<Camera>();
		// Half-height 240 units: the view spans y from -240 to 240 around the camera, the range
		// the UI layouts here use.
		c.orthographicSize = 240;
		// The last UI camera made wins, and Commands.Press projects through it.
		ui = c;
		return c;
	}

	static GameObject WorldCamera () {
		GameObject g = Make("Main Camera", new Vector3(0, 5, -15));
		// Camera.main looks for an enabled camera with this tag.
		g.tag = "MainCamera";
		g.AddComponent<Camera>();
		g.AddComponent<SmoothFollow>();
		return g;
	}

	static TextMesh Text (string name, float x, float y, Transform parent = null) {
		return UiObject(name, x, y, parent).AddComponent<TextMesh>();
	}

	static void MainMenu () {
		Camera c = UiCamera("MainMenuCamera");
		c.gameObject.AddComponent<AudioSource>();
		MainMenuScene menu = c.gameObject.AddComponent<MainMenuScene>();
		menu.backGroundImage = UiObject("Background", 0, 0);
		// Pushed back to z 20, behind the buttons at z 10; it has no collider, so taps pass
		// through it.
		menu.backGroundImage.transform.position = new Vector3(UiX, 0, 20);
		menu.PlayButton = Button("PlayButton", 0, 60);
		menu.FeedBack = Button("FeedBack", -150, -60);
		menu.MoreApps = Button("MoreApps", 150, -60);
		menu.rateUsDialoge = Inactive(UiObject("rateUsDialoge", 0, 0));
		// Children of the inactive dialog, so they stay hidden until the dialog is shown; their x
		// and y are still offsets from UiX in world space.
		menu.yes = Button("yes", -80, -150, menu.rateUsDialoge.transform);
		menu.No = Button("No", 80, -150, menu.rateUsDialoge.transform);
		menu.Click = Named<AudioClip>("click");
	}

	static void Background () {
		GameObject bg = Make("bg1", Vector3.zero);
		bg.tag = "bg1";
		bg.AddComponent<GUITexture>();
		bg.AddComponent<CarSelectionSceneMultiresolution>();
	}

	static void BusShop () {
		WorldCamera();
		GameObject[] buses = { Make("Bus1", Vector3.zero), Make("Bus2", Vector3.zero), Make("Bus3", Vector3.zero) };
		Camera c = UiCamera("UiCamera");
		CarSelectionControll shop = c.gameObject.AddComponent<CarSelectionControll>();
		shop.Hcamera = shop.cam = c;
		shop.Guns = buses;
		shop.next = Button("Next", 350, 0);
		shop.back = Button("Back", -350, 0);
		shop.txTotalSocre = Text("TotalScore", 300, 200);
		shop.Locked = UiObject("Locked", 0, 0);
		shop.buyButton = Button("Buy", 0, -120);
		shop.Select = Button("Select", 200, -180);
		shop.backButton = Button("BackButton", -350, 200);
		shop.buttonClick = Named<AudioClip>("click");
		Background();
	}

	static void GunShop () {
		WorldCamera();
		GameObject[] vehicles = { Make("Vehicle1", Vector3.zero), Make("Vehicle2", Vector3.zero), Make("Vehicle3", Vector3.zero) };
		Camera c = UiCamera("UiCamera");
		c.gameObject.AddComponent<AudioSource>();
		GunSelection shop = c.gameObject.AddComponent<GunSelection>();
		shop.cam = c;
		shop.Guns = vehicles;
		shop.right = Button("Right", 350, 0);
		shop.left = Button("Left", -350, 0);
		shop.txTotalSocre = Text("TotalScore", 300, 200);
		shop.Locked = UiObject("Locked", 0, 0);
		shop.buyButton = Button("Buy", 0, -120);
		shop.Select = Button("Select", 200, -180);
		shop.backButton = Button("BackButton", -350, 200);
		shop.loading = Inactive(UiObject("Loading", 0, 0));
		shop.buttonClick = Named<AudioClip>("click");
		Background();
	}

	static void LevelSelection () {
		// Named and tagged as the main camera, since this scene has no world camera, so
		// Camera.main gives this one.
		Camera c = UiCamera("Main Camera");
		c.tag = "MainCamera";
		c.gameObject.AddComponent<AudioSource>();
		LevelSelectionSceneScript levels = c.gameObject.AddComponent<LevelSelectionSceneScript>();
		levels.LevelPictures = new GameObject[20];
		levels.Locks = new GameObject[20];
		for (int i = 0; i < 20; i++) {
			// Five columns 150 apart from x -300 and four rows 100 apart from y 150: i = 7 gives
			// Level8 at (0, 50).
			float x = -300 + 150 * (i % 5), y = 150 - 100 * (i / 5);
			levels.LevelPictures[i] = Button("Level" + (i + 1), x, y);
			// Each lock sits on its picture and starts hidden.
			levels.Locks[i] = Inactive(UiObject("Lock" + (i + 1), x, y));
		}
		levels.Backbutton = Button("Back", -380, 210);
		levels.loading = Inactive(UiObject("Loading", 0, 0));
		levels.sound_touch = Named<AudioClip>("touch");
	}

	static void Level () {
		GameObject mainCamera = WorldCamera();
		mainCamera.AddComponent<AudioListener>();
		// Before the buses, whose start turns the main camera off for a frame.
		Make("MultiResObject", new Vector3(10, 0, 0)).AddComponent<MultiResGameObject>();
		GameObject sprite = Make("MultiresSprite", new Vector3(6, 0, 0));
		sprite.AddComponent<SpriteRenderer>();
		sprite.AddComponent<MultiresolutionObject>();

		Camera c = UiCamera("UiCamera");
		c.gameObject.AddComponent<AudioSource>();
		c.gameObject.AddComponent<AudioSource>();
		GameController game = c.gameObject.AddComponent<GameController>();
		game.Hcamera = c;
		game.Pausebutton = Button("Pausebutton", 380, 200);
		game.camerabutton = Button("camerabutton", 380, 120);
		// Kept in no field, so scripts can reach it only by name or by a ray hit.
		Button("Siren", 380, 40);
		game.PauseDialoge = Inactive(UiObject("PauseDialoge", 0, 0));
		game.ResumeButton = Button("ResumeButton", -100, 0, game.PauseDialoge.transform);
		game.MainMenu = Button("MainMenu", 0, 0, game.PauseDialoge.transform);
		game.Restart = Button("Restart", 100, 0, game.PauseDialoge.transform);
		game.Gamedialoge = Inactive(UiObject("Gamedialoge", 0, 0));
		game.Gamedialoge.AddComponent<SpriteRenderer>();
		game.Nextbutton = Button("Nextbutton", -100, -80, game.Gamedialoge.transform);
		game.RestartGameDailog = Button("RestartGameDailog", 0, -80, game.Gamedialoge.transform);
		game.Mainmenudialog = Button("Mainmenudialog", 100, -80, game.Gamedialoge.transform);
		game.MoneyScore = Text("MoneyScore", 0, 40, game.Gamedialoge.transform);
		game.TimeScore = Text("TimeScore", 0, 0, game.Gamedialoge.transform);
		// Hidden as well as their inactive parent, so showing the dialog alone does not show them.
		game.MoneyScore.gameObject.SetActive(false);
		game.TimeScore.gameObject.SetActive(false);
		game.ThiefEscaped = Named<Sprite>("ThiefEscaped");
		game.civilianKilled = Named<Sprite>("civilianKilled");
		game.TouchSound = Named<AudioClip>("touch");
		game.Fail = Named<AudioClip>("fail");
		game.Win = Named<AudioClip>("win");
		game.helpdialog = UiObject("helpdialog", 0, 0);
		GameObject help = Button("help", 0, 150);
		// HelpString gets the TextMesh on its own object.
		help.AddComponent<HelpString>().myFont = help.AddComponent<TextMesh>();
		GameObject carefully = UiObject("carefully", 0, 0);
		// carefully and safenow stay active, and every bus gets both of them.
		Button("care", -150, -150, carefully.transform);
		GameObject safenow = UiObject("safenow", 0, 0);
		Button("safe", 150, -150, safenow.transform);
		Text("TimerDisplay", 0, 200);
		Make("Names", new Vector3(20.9f, 0, 0)).AddComponent<SpriteRenderer>();

		GameObject gas = Button("Gas", 300, -150);
		GameObject brake = Button("Break", 150, -150);
		gas.AddComponent<Renderer>();
		brake.AddComponent<Renderer>();
		// The gas and brake hit boxes shrink to 10 by 10, so a press must land near their centres.
		gas.GetComponent<BoxCollider>().size = brake.GetComponent<BoxCollider>().size = new Vector3(10, 10, 1);
		GameObject gear = UiObject("gear", 320, -80);
		GameObject gearLevel = Button("Gearlevel", 320, -80, gear.transform);
		// The gear lever takes taps over a 40 by 40 box; Gear_Base shares its spot with no
		// collider.
		gearLevel.GetComponent<BoxCollider>().size = new Vector3(40, 40, 1);
		gearLevel.AddComponent<Animation>();
		UiObject("Gear_Base", 320, -80, gear.transform);

		GameObject wheel = Button("SteeringWheel", -300, -150);
		wheel.GetComponent<BoxCollider>().size = new Vector3(80, 80, 1);
		// The wheel measures drag angles around its own screen point through this camera.
		wheel.AddComponent<Rotation>().hcamera = c;

		// The three stops are shared: every bus gets the same array in the same order.
		GameObject passenger1 = Passenger("Passenger1", new Vector3(40, -2, 0));
		GameObject passenger2 = Passenger("Passenger2", new Vector3(-40, -2, 0));
		GameObject passenger3 = Passenger("Passenger3", new Vector3(0, -2, 40));
		for (int i = 1; i <= 3; i++) {
			// mainCamera.camera is the world camera, handed to each bus as its outer camera; all
			// three buses start at the origin.
			GameObject bus = Bus("Bus" + i, c, mainCamera.camera, carefully, safenow);
			if (i == 3)
				bus.GetComponent<CarController>().SetStyleofvehicle = CarController.SetCarStyle.Chain;
			PassengerPick pick = bus.AddComponent<PassengerPick>();
			pick.Passengers = new GameObject[] { passenger1, passenger2, passenger3 };
			// totalpassengers matches the three stops in the array.
			pick.totalpassengers = 3;
		}

		// Trigger zones along the axes away from the origin; only the Obstacle is solid, and it is
		// tagged Collider.
		Zone("terrin", new Vector3(0, 0, 150), true);
		Zone("dangerzone1", new Vector3(0, 0, 250), true);
		Zone("zoneTriger1", new Vector3(150, 0, 0), true);
		Zone("zoneTriger2", new Vector3(250, 0, 0), true);
		Zone("Obstacle", new Vector3(0, 0, -150), false).tag = "Collider";

		PloughTruck(c);

		Lights lights = Make("Light", new Vector3(0, 10, 0)).AddComponent<Lights>();
		// The dipper light is a child of the Light object.
		lights.light = Make("DipperLight", new Vector3(0, 10, 0), lights.transform);
		lights.DipperDelay = 1;

		CameraSwitch cameraSwitch = Button("CameraSwitch", 280, 200).AddComponent<CameraSwitch>();
		cameraSwitch.MainCamera = mainCamera;
		cameraSwitch.hcamera = c;
	}

	static GameObject Passenger (string name, Vector3 position) {
		GameObject stop = Make(name, position);
		// A flat 4 by 1 by 4 box at the stop, with its figure two units aside and one up as a
		// child; the stop, not the figure, is returned.
		stop.AddComponent<BoxCollider>().size = new Vector3(4, 1, 4);
		GameObject man = Make(name + "_man", position + new Vector3(2, 1, 0), stop.transform);
		man.AddComponent<Animator>();
		man.AddComponent<TEST>();
		return stop;
	}

	static GameObject Zone (string name, Vector3 position, bool trigger) {
		GameObject zone = Make(name, position);
		BoxCollider box = zone.AddComponent<BoxCollider>();
		box.size = new Vector3(20, 5, 20);
		box.isTrigger = trigger;
		return zone;
	}

	// Four wheel colliders, four tyres and two front discs under the vehicle.
	static Transform[][] Wheels (GameObject vehicle) {
		Transform[] colliders = new Transform[4], tyres = new Transform[4], disks = new Transform[2];
		for (int i = 0; i < 4; i++) {
			// Even i is left (x -1) and odd i right; i below 2 is front (z +3): 0 front-left, 1
			// front-right, 2 rear-left, 3 rear-right, all one unit below the vehicle.
			Vector3 at = vehicle.transform.position + new Vector3(i % 2 == 0 ? -1 : 1, -1, i < 2 ? 3 : -3);
			colliders[i] = Make(vehicle.name + "_wheel" + i, at, vehicle.transform).transform;
			colliders[i].gameObject.AddComponent<WheelCollider>();
			tyres[i] = Make(vehicle.name + "_tyre" + i, at, vehicle.transform).transform;
			if (i < 2)
				disks[i] = Make(vehicle.name + "_disk" + i, at, vehicle.transform).transform;
		}
		// The order is colliders, tyres, discs; Bus and PloughTruck read them by these indexes.
		return new Transform[][] { colliders, tyres, disks };
	}

	static GameObject Bus (string name, Camera uiCamera, Camera outer, GameObject carefully, GameObject safenow) {
		GameObject bus = Make(name, Vector3.zero);
		bus.tag = "Car";
		bus.AddComponent<Rigidbody>().mass = 2000;
		bus.AddComponent<BoxCollider>().size = new Vector3(3, 3, 10);
		bus.AddComponent<AudioSource>();
		bus.AddComponent<Animation>();
		Transform[][] wheels = Wheels(bus);
		Camera inner = Make(name + "_camera", new Vector3(0, 2, 3), bus.transform).AddComponent<Camera>();
		// The cabin camera starts off, and outer is the world camera.
		inner.enabled = false;
		CarController car = bus.AddComponent<CarController>();
		car.wheels = wheels[0];
		car.tyre = wheels[1];
		car.frdisks = wheels[2];
		car.enginePower = 100;
		car.hcamera = uiCamera;
		car.innercamera = inner;
		car.outcamera = outer;
		car.PleasedoCare = carefully;
		car.Safenow = safenow;
		car.iscollided = true;
		car.crashsound = Named<AudioClip>("crash");
		return bus;
	}

	static void PloughTruck (Camera uiCamera) {
		// Placed 150 units left of the buses' start, beside the heap at z 20.
		GameObject truck = Make("PloughTruck", new Vector3(-150, 0, 10));
		truck.tag = "ploughtruck";
		truck.AddComponent<Rigidbody>();
		truck.AddComponent<BoxCollider>().size = new Vector3(3, 3, 6);
		Transform[][] parts = Wheels(truck);
		wheels drive = truck.AddComponent<wheels>();
		drive.whels = parts[0];
		drive.tyres = parts[1];
		drive.fdisk = parts[2];
		drive.hcamera = uiCamera;
		// Truck controls with no field, reachable only by name or by a ray hit.
		Button("Race", -390, 30);
		Button("Brake", -390, -30);
		Button("leftsteering", -200, -210);
		Button("rightsteering", -120, -210);

		GameObject heap = Make("SnowHeap", new Vector3(-150, 0, 20));
		heap.AddComponent<Rigidbody>().isKinematic = true;
		heap.AddComponent<BoxCollider>().size = new Vector3(4, 2, 4);
		// The heap watches the truck's front-left wheel collider, index 0 from Wheels.
		heap.AddComponent<SnowHeap>().Wheelcol = parts[0][0].GetComponent<WheelCollider>();

		distanceActivateBar bar = truck.AddComponent<distanceActivateBar>();
		bar.heap = heap.transform;
		// Bars hang three units above the truck as its child.
		bar.Bars = Make("Bars", truck.transform.position + Vector3.up * 3, truck.transform);
	}
}
