// The start: the engine's part that no stand-in class does. It builds the game's scene in code as
// the engine would load it, steps frames, and turns typed lines into NGUI's touches.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class Host
{
	/// <summary>
	/// The UI and level roots are the trees that run searches by name. The car and the follow
	/// camera give show the pose it prints.
	/// </summary>
	static GameObject ui;
	static GameObject levels;
	static CarControlInput car;
	static CamSmoothFollow follow;

	static void Main(string[] args)
	{
		if(args.Length > 0)
		{
			// Names match the enum without regard to case, and an unknown name throws before the
			// scene is built. Both values are set before start, so the scene's behaviours already
			// see them at their first Awake.
			Application.platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform),args[0],true);
		}
		if(args.Length > 1)
		{
			iPhoneSettings.generation = (iPhoneGeneration)Enum.Parse(typeof(iPhoneGeneration),args[1],true);
		}
		start();
		string line;
		// Input stops at end of stream, when ReadLine gives null, and each line before that is one
		// run.
		while((line = Console.ReadLine()) != null)
		{
			run(line);
		}
	}

	static GameObject make(string name,GameObject parent)
	{
		GameObject go = new GameObject(name);
		// A root starts inactive, and so does everything under it. Components added below it get
		// no Awake until build has set their fields and activates the root.
		if(parent == null)
		{
			go.SetActive(false);
		}
		else
		{
			go.transform.parent = parent.transform;
		}
		return go;
	}

	/// <summary>A screen on its panel, with a label for each of its label fields.</summary>
	static T screen<T>(string name,GameObject parent) where T : MonoBehaviour, new()
	{
		GameObject go = make(name,parent);
		// The widget is added first, so the GetComponent<UIWidget> calls in build find it on the
		// screen's object.
		go.AddComponent<UIWidget>();
		T screen = go.AddComponent<T>();
		foreach(FieldInfo field in typeof(T).GetFields())
		{
			if(field.FieldType == typeof(UILabel))
			{
				// The child is named after the field minus its first three characters, so a field
				// lblTime would make a label object named Time. A field name shorter than three
				// characters throws here.
				field.SetValue(screen,make(field.Name.Substring(3),go).AddComponent<UILabel>());
			}
		}
		return screen;
	}

	static void menuButtons(GameObject parent,params BtnMenu.Type[] types)
	{
		foreach(BtnMenu.Type type in types)
		{
			// Each button's object bears its type's name, which is the name a typed click looks
			// up.
			make(type.ToString(),parent).AddComponent<BtnMenu>().type = type;
		}
	}

	/// <summary>The scene, built inactive, its fields set, then activated as a loaded scene is.</summary>
	public static void build()
	{
		ui = make("UIManager",null);
		UIManager uiManager = ui.AddComponent<UIManager>();
		uiManager.uiGamePlay = screen<UI_GamePlay>("GamePlay",ui);
		GameObject hud = uiManager.uiGamePlay.gameObject;
		menuButtons(hud,BtnMenu.Type.PAUSE);
		BtnCamera cameraButton = make("CAMERA",hud).AddComponent<BtnCamera>();
		List<BtnVehicle> vehicleButtons = new List<BtnVehicle>();
		foreach(BtnVehicle.Type type in Enum.GetValues(typeof(BtnVehicle.Type)))
		{
			BtnVehicle button = make(type.ToString(),hud).AddComponent<BtnVehicle>();
			button.type = type;
			vehicleButtons.Add(button);
		}

		UI_MainMenu menu = screen<UI_MainMenu>("MainMenu",ui);
		uiManager.uiManinMenu = menu;
		menu.UI_Home = screen<UI_Home>("Home",menu.gameObject).gameObject.GetComponent<UIWidget>();
		menuButtons(menu.UI_Home.gameObject,BtnMenu.Type.START,BtnMenu.Type.START_FREE,BtnMenu.Type.START_LEVEL,BtnMenu.Type.RATE);
		make("TRY_NEW_GAME",menu.UI_Home.gameObject).AddComponent<BtnTryNewGame>();
		make("BUY_CRASH_ALLOWANCE",menu.UI_Home.gameObject).AddComponent<BtnBuyCrashAllowance>();
		menu.UI_Levels = make("Levels",menu.gameObject).AddComponent<UIWidget>();
		// There are sixteen level buttons, numbered from 1 like the sixteen levels built below.
		for(int i = 1; i <= 16; i++)
		{
			GameObject button = make("LEVEL_" + i,menu.UI_Levels.gameObject);
			button.AddComponent<UIButton>();
			button.AddComponent<UISprite>();
			button.AddComponent<BtnLevel>().levelNumber = i;
		}
		menuButtons(menu.UI_Levels.gameObject,BtnMenu.Type.HOME);
		menu.UI_Pause = screen<UI_Pause>("Pause",menu.gameObject).gameObject.GetComponent<UIWidget>();
		menuButtons(menu.UI_Pause.gameObject,BtnMenu.Type.RESUME,BtnMenu.Type.REPLAY,BtnMenu.Type.HOME);
		menu.UI_GameOver = screen<UI_GameOver>("GameOver",menu.gameObject).gameObject.GetComponent<UIWidget>();
		menuButtons(menu.UI_GameOver.gameObject,BtnMenu.Type.REPLAY,BtnMenu.Type.HOME);
		menu.UI_GameWin = screen<UI_GameWin>("GameWin",menu.gameObject).gameObject.GetComponent<UIWidget>();
		menuButtons(menu.UI_GameWin.gameObject,BtnMenu.Type.REPLAY,BtnMenu.Type.HOME,BtnMenu.Type.NEXT);

		GameObject carObject = make("Car",null);
		carObject.AddComponent<Rigidbody>();
		car = carObject.AddComponent<CarControlInput>();
		GameObject cameraObject = make("Camera",null);
		// This is the pose CamSmoothFollow wants with its defaults. The car sits at the origin
		// facing +z, so 8 back along z and 4 up gives (0, 4, -8), and the camera starts settled.
		cameraObject.transform.position = new Vector3(0,4,-8);
		follow = cameraObject.AddComponent<CamSmoothFollow>();
		follow.target = carObject.transform;
		cameraButton.camera = follow;
		// The arrow is not among the roots activated at the end, so it stays inactive until
		// GpsManager.setActiveArrow turns it on.
		GameObject arrow = make("GpsArrow",null);

		// Each level: cargo on the truck, and a delivery point farther along the road.
		levels = make("Levels",null);
		List<Level> levelList = new List<Level>();
		for(int i = 1; i <= 16; i++)
		{
			GameObject level = make("Level" + i,levels);
			// Each level is switched off on its own, so activating the levels root still leaves
			// all sixteen off until LevelManager turns one on.
			level.SetActive(false);
			for(int j = 1; j <= 3; j++)
			{
				GameObject cargo = make("CARGO" + j,level);
				cargo.tag = "Cargo";
				// The three cargo boxes sit at z of -1, 0 and 1, each 1.5 up.
				cargo.transform.position = new Vector3(0,1.5f,j - 2);
				cargo.AddComponent<Rigidbody>();
			}
			GameObject deliverPoint = make("DELIVERY",level);
			deliverPoint.tag = "CargoDeliverPoint";
			// Level i's delivery point lies 100 times i along z, so level 3 delivers at z 300.
			deliverPoint.transform.position = new Vector3(0,0,100 * i);
			levelList.Add(level.AddComponent<Level>());
		}

		GameObject managersObject = make("Managers",null);
		Managers managers = managersObject.AddComponent<Managers>();
		managers.levelManager = managersObject.AddComponent<LevelManager>();
		managers.levelManager.levels = levelList.ToArray();
		managers.gameStartManager = managersObject.AddComponent<GameStartManager>();
		managers.gameStartManager.vehicleButtons = vehicleButtons.ToArray();
		managers.gameEndManager = managersObject.AddComponent<GameEndManager>();
		managers.gpsManager = managersObject.AddComponent<GpsManager>();
		managers.gpsManager.arrow = arrow;
		managers.timeManager = managersObject.AddComponent<TimeManager>();
		managers.stageManager = managersObject.AddComponent<StageManager>();
		managers.carControlInput = car;
		// PlayerManager sits on the car because it reads the Rigidbody from its own object.
		managers.playerManager = carObject.AddComponent<PlayerManager>();
		managers.cargoDetector = carObject.AddComponent<CargoDetector>();
		managers.camera = cameraObject.AddComponent<Camera>();

		// Managers is activated first. FindObjectOfType only sees active objects, so
		// Managers.Instance resolves for every behaviour woken after it.
		foreach(GameObject root in new GameObject[] {managersObject,ui,carObject,cameraObject,levels})
		{
			root.SetActive(true);
		}
	}

	/// <summary>The scene loaded, its first frame run and shown.</summary>
	public static void start()
	{
		build();
		// The first frame sends Start to every active behaviour, then Update.
		Engine.step();
		show();
	}

	/// <summary>The active objects below parent, each after its parent.</summary>
	static List<GameObject> shown(Transform parent,List<GameObject> found)
	{
		foreach(Transform child in parent)
		{
			// An inactive object is skipped with its whole subtree, even children that are active
			// themselves.
			if(child.gameObject.activeSelf)
			{
				found.Add(child.gameObject);
				shown(child,found);
			}
		}
		return found;
	}

	static void show()
	{
		Console.WriteLine("[" + UIManager.Instance.currentUI + "] HUD scale " + UIManager.Instance.uiGamePlay.transform.localScale.x);
		foreach(GameObject go in shown(ui.transform,new List<GameObject>()))
		{
			if(go.GetComponent<UILabel>() != null)
			{
				Console.WriteLine("  " + go.name + ": " + go.GetComponent<UILabel>().text);
			}
		}
		// The camera's offset is split into ground distance and height. At the start pose, (0, 4,
		// -8) minus the origin prints distance 8.0 and height 4.0.
		Vector3 toCamera = follow.transform.position - car.transform.position;
		Console.WriteLine("car " + car.transform.position + " heading " + car.transform.rotation.eulerAngles.y.ToString("0")
			+ ", camera distance " + new Vector3(toCamera.x,0,toCamera.z).magnitude.ToString("0.0") + " height " + toCamera.y.ToString("0.0"));
	}

	/// <summary>One typed line: its touch, key or drop, then its frames, then the screen.</summary>
	public static void run(string line)
	{
		// Words are split on single spaces, so a doubled space yields an empty name, and an empty
		// line is an unknown command.
		string[] words = line.Trim().Split(' ');
		string name = words.Length > 1 ? words[1] : "";
		// A drop is looked up among the levels, and everything else in the UI. Only shown objects
		// count, and where a name repeats, such as HOME on several menus, the first shown object
		// in tree order wins.
		GameObject target = shown((words[0] == "drop" ? levels : ui).transform,new List<GameObject>()).Find(go => go.name == name);
		int frames = 1;
		bool isTouch = words[0] == "click" || words[0] == "press" || words[0] == "release" || words[0] == "drop";
		// frames defaults to 1, so every other command runs one frame. A frames count that fails
		// to parse rejects the line, while 0 or less runs no frame but still prints.
		if(!isTouch && words[0] != "key" && !(words[0] == "frames" && int.TryParse(name,out frames)))
		{
			Console.WriteLine("unknown line: " + line + " (click, press, release or drop NAME; key K; frames N)");
			return;
		}
		if(isTouch && target == null)
		{
			Console.WriteLine(name + " is not on screen");
			return;
		}
		if(words[0] == "key")
		{
			// Engine.step clears the key after one frame, so only that frame's GetKeyDown sees it,
			// and it is compared in lower case.
			Engine.keyDown = name.ToLower();
		}
		else if(words[0] == "drop")
		{
			// Dropping turns the object off itself, which CargoDetector counts as cargo lost.
			target.SetActive(false);
		}
		else if(words[0] == "click")
		{
			target.SendMessage("OnClick");
		}
		else if(isTouch)
		{
			// press sends OnPress(true) and release sends OnPress(false) to each behaviour on the
			// object.
			target.SendMessage("OnPress",words[0] == "press");
		}
		for(int i = 0; i < frames; i++)
		{
			Engine.step();
		}
		show();
	}
}
