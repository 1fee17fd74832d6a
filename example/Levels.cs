// The levels that Unity's scenes would hold, made from the game's own components; blank textures and shaders stand for the art.
using System;
using UnityEngine;

public static class Levels
{
	/// <summary>
	/// A name's index is the level number Build receives. 5 and 6 both fall to Race, and only 6 is
	/// endless.
	/// </summary>
	public static readonly string[] Names = { "AnaMenu", "Options", "garage", "loading", "GameMode", "denemeSahne", "endless" };

	public static void Build(int level)
	{
		switch (level)
		{
			case 0: AnaMenu(); break;
			case 1: Options(); break;
			case 2: Garage(); break;
			case 3: Loading(); break;
			case 4: GameMode(); break;
			default: Race(level == 6); break;
		}
		// Added after every level, so each scene ends with one reklam object.
		Obj("reklam").AddComponent<reklam>();
	}

	/// <summary>
	/// Position is (x, 0, z) relative to the parent, or in the world without one. Components added
	/// later to an inactive object do not wake until it is activated.
	/// </summary>
	public static GameObject Obj(string name, GameObject parent = null, bool active = true, float x = 0, float z = 0)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, 0, z);
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// The BoxCollider is what lets Touchable in Host reach the object.
	/// </summary>
	public static GameObject Button(string name, GameObject parent, bool active = true)
	{
		GameObject go = Obj(name, parent, active);
		go.AddComponent<BoxCollider>();
		return go;
	}

	public static UILabel Label(string name, GameObject parent, string text = "")
	{
		UILabel label = Obj(name, parent).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	/// <summary>
	/// Writes a public instance field by name through reflection. A misspelled name leaves GetField
	/// null and fails with a null reference.
	/// </summary>
	static void Set(object target, string field, object value) { target.GetType().GetField(field).SetValue(target, value); }

	// Seven colours, as colorMenu steps 0..6.
	static Texture[] Textures()
	{
		// Order matters: index n is the texture that colorMenu step n selects.
		string[] names = { "white", "grey", "orange", "red", "blue", "black", "yellow" };
		return Array.ConvertAll(names, n => new Texture { name = n });
	}

	public static Camera MainCamera()
	{
		GameObject go = Obj("Main Camera");
		// The tag makes this the camera that Camera.main returns, which CarPhysic reads for the
		// darkening effect.
		go.tag = "MainCamera";
		go.AddComponent<AudioSource>();
		go.AddComponent<Animation>();
		go.AddComponent<CC_BrightnessContrastGamma>().shader = new Shader { name = "Colorful/Brightness Contrast Gamma" };
		return go.AddComponent<Camera>();
	}

	static void AnaMenu()
	{
		MainCamera();
		menuScript m = Obj("Menu").AddComponent<menuScript>();
		GameObject menu = m.gameObject;
		m.Play = Button("Play", menu);
		m.lblPlay = Label("lblPlay", m.Play, "Play");
		m.Options = Button("Options", menu);
		m.lblOptions = Label("lblOptions", m.Options, "Options");
		m.Rate = Button("Rate", menu);
		m.lblRate = Label("lblRate", m.Rate, "Rate");
		m.Quit = Button("Quit", menu);
		m.lblquit = Label("lblquit", m.Quit, "Quit");
		m.buttonC = Obj("buttonClick", menu).AddComponent<AudioSource>();
	}

	static void Options()
	{
		MainCamera();
		OptionsScript o = Obj("Options").AddComponent<OptionsScript>();
		GameObject p = o.gameObject;
		o.Check = Button("muteOn", p);
		o.CheckEmpty = Button("muteOff", p);
		o.TR = Button("TR", p);
		o.UK = Button("UK", p);
		o.back = Button("back", p);
		o.btnTiltOn = Button("btnTiltOn", p);
		o.btnTiltOff = Button("btnTiltOff", p);
		o.btnTouchOn = Button("btnTouchOn", p);
		o.btnTouchOff = Button("btnTouchOff", p);
		o.Options = Label("lblOptions", p, "Options");
		o.Control = Label("lblControl", p, "Control");
		o.Sound = Label("lblSound", p, "Sound");
		o.Language = Label("lblLanguage", p, "Language");
		o.lblsoon = Label("lblsoon", p, "Soon");
	}

	static void Garage()
	{
		Camera cam = MainCamera();
		cam.gameObject.AddComponent<CameraAnimation>();
		GameObject secim = Obj("ArabaSecimMenu");
		ArabaSecim a = secim.AddComponent<ArabaSecim>();
		a.ArabaSecimMenu = secim;
		a.MainMenu = Button("mainmenu", secim);
		a.lblMainMenu = Label("lblMainMenu", a.MainMenu, "Main Menu");
		a.SelectCar = Button("select", secim);
		a.lblSelect = Label("lblSelect", a.SelectCar, "Select Car");
		a.previous = Button("Previous", secim);
		a.next = Button("Next", secim);
		a.btnDeneme = Button("btnDeneme", secim);
		a.lblTotal = Label("lblTotal", secim);

		CarUnlock u = secim.AddComponent<CarUnlock>();
		u.ArabaSecimMenu = secim;
		u.btnSelect = a.SelectCar;
		u.lockicon = Obj("lockicon", secim);
		u.buyicon = Button("btnBuy", secim);
		a.lblBuy = Label("lblBuy", u.buyicon, "Buy");
		u.saleicon = Button("sale", secim);
		u.lblSale = Label("lblSale", u.saleicon, "Sell");
		u.lblBuy = Label("lblPrice", secim);
		u.lblTotal = a.lblTotal;

		GameObject rotation = Obj("ArabaRotation");
		rotation.AddComponent<Animation>();
		// The six cars stay inactive here, and ArabaSecim and colorMenu receive the same objects
		// through fields Car1..Car6.
		GameObject[] cars = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			cars[i] = Obj("Car" + (i + 1), rotation, false);
			cars[i].AddComponent<Renderer>();
			Set(a, "Car" + (i + 1), cars[i]);
		}

		GameObject customize = Obj("CustomizeMenu");
		customizeMenu c = customize.AddComponent<customizeMenu>();
		c.CustomizeMenu = customize;
		c.ArabaSecimMenu = secim;
		c.MainCamera = cam;
		c.ArabaRotation = rotation;
		c.Back = Button("back", customize);
		c.Color = Button("color", customize);
		c.Wheels = Button("wheels", customize);
		// Six swatches, without the yellow that Textures adds as a seventh.
		string[] swatches = { "white", "grey", "orange", "red", "blue", "black" };
		foreach (string s in swatches) Set(c, s, Button(s, customize));

		GameObject colors = Obj("ColorMenus");
		colors.AddComponent<UIPanel>();
		colorMenu cm = colors.AddComponent<colorMenu>();
		cm.next = Button("next", colors);
		cm.previous = Button("previous", colors);
		cm.textures = Textures();
		for (int i = 0; i < 6; i++) Set(cm, "Car" + (i + 1), cars[i]);
		color2 c2 = colors.AddComponent<color2>();
		// The same names go on both menus, and only white starts active under ColorMenus.
		foreach (string s in swatches) Set(c2, s, Button(s, colors, s == "white"));
		u.ColorMenus = colors;

		// Starts hidden, and its yes and no buttons are shared with CarUnlock.
		GameObject popupMenu = Obj("PopupMenu", null, false);
		popup p = popupMenu.AddComponent<popup>();
		p.PopupMenu = popupMenu;
		p.ArabaSecimMenu = secim;
		p.ColorMenu = colors;
		p.yes = u.yes = Button("yes", popupMenu);
		p.no = u.no = Button("no", popupMenu);
		p.lblOnay = Label("lblOnay", popupMenu, "Are you sure");
		u.PopupMenu = popupMenu;
	}

	static void Loading()
	{
		MainCamera();
		Loading l = Obj("Loading").AddComponent<Loading>();
		l.lblLoading = Label("lblLoading", l.gameObject, "Loading...");
	}

	static void GameMode()
	{
		MainCamera();
		GameModeMenu g = Obj("GameMode").AddComponent<GameModeMenu>();
		GameObject p = g.gameObject;
		g.btnEndless = Button("btnEndless", p);
		g.lblEndless = Label("lblEndless", g.btnEndless, "ENDLESS");
		g.btn1on1 = Button("btn1on1", p);
		g.lbl1on1 = Label("lbl1on1", g.btn1on1, "1 on 1");
		g.btnBack = Button("btnBack", p);
		g.lblGameMode = Label("lblGameMode", p, "GAME MODE");
		g.lblHighScore = Label("lblHighScore", p);
	}

	// The 1-on-1 race, or the endless run: six cars of which GameTime wakes the selected one.
	static void Race(bool endless)
	{
		Camera cam = MainCamera();
		CamFollow follow = cam.gameObject.AddComponent<CamFollow>();
		// As a child of the camera the spawner stays 200 units ahead of it, and CarDestroy sits 30
		// units behind.
		GameObject spawner = Obj("Spawner", cam.gameObject, true, 0, 200);
		Button("CarDestroy", cam.gameObject).transform.localPosition = new Vector3(0, 0, -30);

		GameObject ui = Obj("UI");
		GameObject icons = Obj("GameIconMenu", ui);
		GameObject gaz = Button("gaz", icons), fren = Button("fren", icons);
		GameObject left = Button("btnLeft", icons), right = Button("btnRight", icons), pause = Button("pause", icons);
		// Starts hidden. CarPhysic.Start shows either this or the gas and brake buttons, depending
		// on the saved control value.
		GameObject control2 = Obj("Control2Menu", icons, false);
		GameObject gaz2 = Button("btnGaz2", control2), fren2 = Button("btnFren2", control2);
		// Each mode builds only its own ranking or score label, and the other field stays null.
		UILabel siralama = endless ? null : Label("Siralama", icons);
		UILabel score = endless ? Label("lblScore", icons) : null;
		UILabel mesafe = Label("lblMesafe", icons), highSpeed = Label("lblHighSpeed", icons), startTime = Label("lblStartTime", ui);
		UILabel scoreCaption = Label("lblScoreCaption", icons, "Score"), distance2 = Label("lblDistanceCaption", icons, "Distance");

		GameObject over = Obj("GameOver", ui, false);
		UILabel gameOver = Label("lblGameOver", over, "Game Over");
		// These names repeat under PauseMenuGUI, so a command reaches whichever of the two is
		// active.
		GameObject restart = Button("btnRestart", over), garage = Button("btnGarage", over), main = Button("btnMainMenu", over);
		GameObject highScore = Obj("HighScoreIcon", over, false);
		UILabel disTotal = Label("lblDisTotal", over), disMny = Label("lblDisMny", over), kazanc = Label("lblKazanc", over);
		UILabel highSpeedTotal = Label("lblHighSpeedTotal", over), highSpeedMny = Label("lblHighSpeedMny", over);
		UILabel winTotal = endless ? null : Label("lblWinTotal", over), winMny = endless ? null : Label("lblWinMny", over);

		GameObject pauseGui = Obj("PauseMenuGUI", ui, false);
		PauseMenu pm = pauseGui.AddComponent<PauseMenu>();
		pm.PauseMenuGUI = pauseGui;
		pm.btnRestart = Button("btnRestart", pauseGui);
		pm.btnGarage = Button("btnGarage", pauseGui);
		pm.btnMainMenu = Button("btnMainMenu", pauseGui);
		GameObject resume = Button("btnResume", pauseGui);

		LanguageMenu lm = Obj("LanguageMenu").AddComponent<LanguageMenu>();
		lm.lblMainMenu = Label("lblMainMenu", main, "MainMenu");
		lm.lblGarage = Label("lblGarage", garage, "Garage");
		lm.lblRestart = Label("lblRestart", restart, "Restart");
		lm.lblMainMenu2 = Label("lblMainMenu2", pm.btnMainMenu, "MainMenu");
		lm.lblGarage2 = Label("lblGarage2", pm.btnGarage, "Garage");
		lm.lblRestart2 = Label("lblRestart2", pm.btnRestart, "Restart");
		lm.lblResume = Label("lblResume", resume, "Resume");
		lm.lblDistance = Label("lblDistance", over, "DISTANCE");
		lm.lblHighSpeed = Label("lblHighSpeedCaption", over, "HIGH SPEED TIME");
		lm.lblGameOver = gameOver;
		lm.lblScore = scoreCaption;
		lm.lblDistance2 = distance2;

		// Finish sits at 14 * 310 = 4340 because CarPhysic divides z by 310 for km and pays out as
		// if the race were 14 km.
		GameObject finish = endless ? null : Button("Finish", null);
		if (finish != null) finish.transform.position = new Vector3(0, 0, 14 * 310);
		GameObject ai = endless ? null : Button("AICar", null);
		GameObject crash = Obj("crashSound"), horn = Obj("hornSound"), little = Obj("littleCrash");
		crash.AddComponent<AudioSource>();
		horn.AddComponent<AudioSource>();
		little.AddComponent<AudioSource>();
		Texture[] textures = Textures();

		// The index is the car number 1..6, so the arrays hold seven, and slot 0 is filled after
		// the loop.
		GameObject[] cars = new GameObject[7], engines = new GameObject[7];
		Transform[] carTransforms = new Transform[7];
		for (int i = 1; i <= 6; i++)
		{
			// Every car starts inactive at x 2.7, and the AI car starts at x -2.8.
			GameObject car = Obj("Car" + i, null, false, 2.7f);
			car.tag = "Player";
			car.AddComponent<Rigidbody>();
			car.AddComponent<BoxCollider>();
			// dynamic lets the same field lines below serve both physics classes. A member missing
			// on one fails only at run time.
			dynamic p = endless ? (Component)car.AddComponent<CarPhysicEndless>() : car.AddComponent<CarPhysic>();
			foreach (string w in new[] { "FL", "FR", "RL", "RR" })
			{
				GameObject wheel = Obj("Wheel" + w, car);
				Set(p, "Wheel" + w, wheel.AddComponent<WheelCollider>());
				Set(p, "Wheel" + w + "Trans", wheel.transform);
			}
			GameObject body = Obj("body", car);
			body.AddComponent<Renderer>();
			// The body component is looked up by name, Car1bdy to Car6bdy, in the assembly that
			// holds Car1bdy.
			Set(body.AddComponent(typeof(Car1bdy).Assembly.GetType("Car" + i + "bdy")), "textures", textures);
			body.AddComponent(endless ? typeof(CarControlEndless) : typeof(CarControl));
			GameObject lamp = Obj("brakeLight", car);
			lamp.AddComponent<Light>();
			lamp.AddComponent<light>();
			engines[i] = Obj("engine" + i, car);
			p.audio = engines[i].AddComponent<AudioSource>();
			p.crash = crash.GetComponent<AudioSource>();
			p.LowCrash = little.GetComponent<AudioSource>();
			p.CarHorn = horn.GetComponent<AudioSource>();
			// Ratios must rise strictly, since EngineSound divides by the gap between neighbours.
			// The top ratio of 150 matches the upper clamp on Ses.
			p.gearRatio = new[] { 20, 40, 60, 80, 100, 150 };
			p.maxSpeed = 100;
			p.btnGaz = gaz;
			p.btnGaz2 = gaz2;
			p.btnFren = fren;
			p.btnFren2 = fren2;
			p.btnLeft = left;
			p.btnRight = right;
			p.GameOver = over;
			p.GameIconMenu = icons;
			p.Control2Menu = control2;
			p.lblMesafe = mesafe;
			p.lblHighSpeed = highSpeed;
			p.lblDisTotal = disTotal;
			p.lblDisMny = disMny;
			p.lblHighSpeedTotal = highSpeedTotal;
			p.lblHighSpeedMny = highSpeedMny;
			p.lblKazanc = kazanc;
			p.lblGameOver = gameOver;
			if (endless)
			{
				p.HighScoreIcon = highScore;
				p.lblScore = score;
			}
			else
			{
				// Race mode only; ai and finish are always built when endless is false.
				p.AICar = ai.transform;
				p.Siralama = siralama;
				p.FinishLine = finish.transform;
				p.lblWinTotal = winTotal;
				p.lblWinMny = winMny;
			}
			cars[i] = car;
			carTransforms[i] = car.transform;
		}
		// An unset SelectCar reads 0, which stands for the first car.
		cars[0] = cars[1];
		engines[0] = engines[1];
		carTransforms[0] = carTransforms[1];
		follow.Arabalar = carTransforms;
		if (ai != null)
		{
			ai.transform.position = new Vector3(-2.8f, 0, 0);
			// The AI gets the same seven-slot array, so slot 0 points at Car1 for it too.
			ai.AddComponent<SmartAICar2_1>().Arabalar = carTransforms;
		}
		if (endless) spawner.AddComponent<RandomSpawnEndless>();
		else spawner.AddComponent<RandomSpawn>();

		// GameScreen wakes before GameTime, so the resume button ends up with GameTime.
		GameScreen gs = Obj("GameScreen").AddComponent<GameScreen>();
		gs.restart = restart;
		gs.garageMenu = garage;
		gs.mainmenu = main;
		gs.pause = pause;
		gs.resume = resume;
		gs.PauseMenuGUI = pauseGui;
		GameTime gt = Obj("GameTime").AddComponent<GameTime>();
		gt.Arabalar = cars;
		gt.btnFren = fren;
		gt.btnResume = resume;
		gt.PauseMenuGUI = pauseGui;
		gt.lblStartTime = startTime;
		gt.lblMesafe = mesafe;
		EngineManager em = Obj("EngineManager").AddComponent<EngineManager>();
		em.audios = engines;
		em.crashSound = crash;
		em.hornSound = horn;
		em.littleCrash = little;

		SpawnPool shapes = Obj("ShapesPool").AddComponent<SpawnPool>();
		shapes.poolName = "ShapesPool";
		// Nine inactive traffic prefabs keyed "1" to "9". The SpawnCar tag is what the crash
		// handling in CarPhysic checks.
		for (int k = 1; k <= 9; k++)
		{
			GameObject traffic = Button(k.ToString(), shapes.gameObject, false);
			traffic.tag = "SpawnCar";
			// Local -y points along +z, so the traffic drives the player's way at 25 a second.
			traffic.transform.rotation = Quaternion.Euler(-90, 0, 0);
			traffic.AddComponent<SpawnCar>();
			shapes.prefabs[k.ToString()] = traffic.transform;
		}
		SpawnPool roads = Obj("Road").AddComponent<SpawnPool>();
		roads.poolName = "Road";
		GameObject road = Button("yol66", roads.gameObject, false);
		road.AddComponent<MapDestroy>();
		// Sinir sits 286 ahead of its road, and CarPhysic spawns the next road 572 past the Sinir,
		// so roads start 858 apart: 0, 858, 1716.
		GameObject sinir = Button("Sinir", road);
		sinir.tag = "Sinir";
		sinir.transform.localPosition = new Vector3(0, 0, 286);
		roads.prefabs["yol66"] = road.transform;
		// The first road uses the same x and y as the ones CarPhysic spawns later.
		roads.Spawn(road.transform, new Vector3(0.1779017f, 0.1343632f, 0), Quaternion.identity);
	}
}
