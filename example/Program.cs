// Plays Unity's part for the game's scripts: builds the scene the game asks for in code, delivers
// the button clicks typed one name a line, runs frames and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class Program
{
	/// <summary>
	/// Click runs this many frames, each with deltaTime = timeScale / 32. At timeScale 1 that is
	/// 0.03125 s per frame and one second in all; while paused, every frame gets 0.
	/// </summary>
	private const int kFramesPerSecond = 32;

	/// <summary>
	/// Holds every object of the current scene in build order; Click, the frames and Print all
	/// visit them in this order. An object not made through Add gets no Awake, Start or Update and
	/// can't be clicked.
	/// </summary>
	private List<GameObject> objects;

	/// <summary>
	/// Top-level objects drawn when active; each widget is drawn on the panel it maps to.
	/// </summary>
	private List<GameObject> panels;

	/// <summary>
	/// Only objects made through Widget or Button have a key. Click reads this map only after its
	/// clicks check passes, and Button adds every key of clicks here too.
	/// </summary>
	private Dictionary<GameObject, GameObject> panelOf;

	private Dictionary<GameObject, Action> clicks;

	public static void Main()
	{
		// The phone the game ships for, so AdManager takes its ad paths.
		Application.platform = RuntimePlatform.Android;
		Program program = new Program();
		program.Load("Menu");
		program.Print();
		string line;
		// Blank lines are skipped. The screen is printed after the click, so it shows any scene
		// the click switched to.
		while ((line = Console.ReadLine()) != null)
		{
			if (line.Trim().Length > 0)
			{
				Console.WriteLine("> " + line.Trim());
				program.Click(line.Trim());
				program.Print();
			}
		}
		// Unity saves PlayerPrefs on quit.
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Builds the scene, then calls Awake and Start on its active objects.
	/// </summary>
	public void Load(string scene)
	{
		Application.loadedLevelName = scene;
		// New collections drop every object of the old scene. Static state such as Time.timeScale,
		// Camera.main and UIButton.current is not reset here.
		this.objects = new List<GameObject>();
		this.panels = new List<GameObject>();
		this.panelOf = new Dictionary<GameObject, GameObject>();
		this.clicks = new Dictionary<GameObject, Action>();
		if (scene == "Menu")
		{
			this.BuildMenu();
		}
		else
		{
			this.BuildGame();
		}
		// Every active object gets Awake before any object gets Start, so
		// GameController.SharedController is already set when the Starts run.
		foreach (string message in new string[] { "Awake", "Start" })
		{
			// Only each object's own active flag counts. The hidden AdventuresPanel object's
			// component gets neither message, while widgets on hidden panels are active themselves
			// and do get them.
			foreach (GameObject gameObject in this.objects.FindAll((GameObject o) => o.activeSelf))
			{
				gameObject.SendMessage(message);
			}
		}
	}

	/// <summary>
	/// Clicks an enabled button on the screen, runs one second of frames, then builds the scene
	/// that the game asked for, if any.
	/// </summary>
	public void Click(string name)
	{
		// The first match in build order wins. In the game, "Restart" hits the pause panel's
		// button when both that panel and the adventures panel are shown.
		GameObject button = this.objects.Find((GameObject o) => o.name == name && this.clicks.ContainsKey(o) && o.activeSelf && this.panelOf[o].activeSelf);
		if (button == null)
		{
			Console.WriteLine("No button " + name + " on the screen");
			return;
		}
		// Set before the handler runs, so the handler can read which button fired; all level
		// buttons share one handler.
		UIButton.current = button.GetComponent<UIButton>();
		// A disabled button is refused and no frames run.
		if (!UIButton.current.isEnabled)
		{
			Console.WriteLine(name + " is disabled");
			return;
		}
		this.clicks[button]();
		for (int i = 0; i < Program.kFramesPerSecond; i++)
		{
			// Read every frame, so a timeScale change made by an Update takes effect from the next
			// frame.
			Time.deltaTime = Time.timeScale / Program.kFramesPerSecond;
			foreach (GameObject gameObject in this.objects.FindAll((GameObject o) => o.activeSelf))
			{
				foreach (Behaviour behaviour in gameObject.GetComponents<Behaviour>())
				{
					// Private Update methods are found too. Disabled behaviours are skipped, which
					// is how a finished iTween stops, since it disables itself.
					MethodInfo update = behaviour.GetType().GetMethod("Update", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
					if (behaviour.enabled && update != null)
					{
						update.Invoke(behaviour, null);
					}
				}
			}
		}
		// A requested scene is built only after all 32 frames. The request is cleared before Load,
		// so a LoadLevel made by the new scene's Awake or Start stays pending until the end of the
		// next click.
		if (Application.levelToLoad != null)
		{
			string level = Application.levelToLoad;
			Application.levelToLoad = null;
			this.Load(level);
		}
	}

	public void Print()
	{
		Console.WriteLine("== " + Application.loadedLevelName + " ==");
		if (Application.loadedLevelName == "Game")
		{
			// Only BuildGame sets Camera.main and its SmoothFollow; in the menu scene this line
			// would have nothing to read.
			Transform camera = Camera.main.transform;
			Console.WriteLine("paused: " + (Time.timeScale == 0f ? "yes" : "no") + "; camera at " + camera.localPosition + " facing " + camera.localEulerAngles + ", SmoothFollow " + (Camera.main.GetComponent<SmoothFollow>().enabled ? "on" : "off"));
		}
		foreach (GameObject panel in this.panels.FindAll((GameObject o) => o.activeSelf))
		{
			string text = panel.name + ":";
			foreach (GameObject widget in this.objects.FindAll((GameObject o) => o.activeSelf && this.panelOf.ContainsKey(o) && this.panelOf[o] == panel))
			{
				UILabel label = widget.GetComponent<UILabel>();
				UISprite sprite = widget.GetComponent<UISprite>();
				// Labels are checked before sprites. Any other widget here is a button, printed
				// as, for example, [Play] or [Play disabled].
				if (label != null)
				{
					text += " " + widget.name + " \"" + label.text + "\"";
				}
				else if (sprite != null)
				{
					text += " " + widget.name + "=" + sprite.spriteName;
				}
				else
				{
					text += " [" + widget.name + (widget.GetComponent<UIButton>().isEnabled ? "]" : " disabled]");
				}
			}
			Console.WriteLine(text);
		}
	}

	private void BuildMenu()
	{
		Menu menu = this.Add<Menu>("Menu");
		MenuClickHandler handler = this.Add<MenuClickHandler>("MenuClickHandler");
		handler.menu = menu;
		// Only MainMenu starts active; the other menus stay hidden until the Menu's Show methods
		// swap them in.
		GameObject main = menu.mainMenu = this.Panel("MainMenu", true);
		this.Button(main, "WildPlay", handler.WildPlayClicked);
		this.Button(main, "Adventures", handler.AdventuresClicked);
		this.Button(main, "Upgrades", handler.UpgradesClicked);
		this.Button(main, "Kills", handler.KillsClicked);
		this.Button(main, "Battles", handler.BattlesClicked);
		this.Button(main, "MoreGames", handler.MoreGamesPressed);
		GameObject adventures = menu.adventuresMenu = this.Panel("AdventuresMenu", false);
		// One loop fills both arrays, so index i is adventure i + 1, and its button is named
		// LevelButton_(i + 1).
		menu.levelButtons = new UIButton[Controller.maxAdventures];
		menu.levelStarsLabels = new UILabel[Controller.maxAdventures];
		for (int i = 0; i < Controller.maxAdventures; i++)
		{
			menu.levelButtons[i] = this.Button(adventures, "LevelButton_" + (i + 1), handler.LevelButtonClicked);
			menu.levelStarsLabels[i] = this.Widget<UILabel>(adventures, "Stars_" + (i + 1));
		}
		this.Button(adventures, "AdventuresBack", handler.AdventuresBackClicked);
		GameObject upgrades = menu.upgradesMenu = this.Panel("UpgradesMenu", false);
		menu.currencyLabel = this.Widget<UILabel>(upgrades, "Currency");
		menu.strengthPointsLabel = this.Widget<UILabel>(upgrades, "Strength");
		menu.strengthPriceLabel = this.Widget<UILabel>(upgrades, "StrengthPrice");
		this.Button(upgrades, "StrengthUpgrade", handler.StrengthUpgradeClicked);
		menu.speedPointsLabel = this.Widget<UILabel>(upgrades, "Speed");
		menu.speedPriceLabel = this.Widget<UILabel>(upgrades, "SpeedPrice");
		this.Button(upgrades, "SpeedUpgrade", handler.SpeedUpgradeClicked);
		menu.staminaPointsLabel = this.Widget<UILabel>(upgrades, "Stamina");
		menu.staminaPriceLabel = this.Widget<UILabel>(upgrades, "StaminaPrice");
		this.Button(upgrades, "StaminaUpgrade", handler.StaminaUpgradeClicked);
		this.Button(upgrades, "RewardedVideo", handler.ShowRewardedVideo);
		this.Button(upgrades, "UpgradesBack", handler.UpgradesBackClicked);
		menu.upgradesPopup = this.Panel("UpgradesPopup", false);
		this.Button(menu.upgradesPopup, "ClosePopup", handler.UpgradesPopupClicked);
		GameObject kills = menu.killsMenu = this.Panel("KillsMenu", false);
		// Nine labels for enemy types 1 to 9, each named after its enum member with the first six
		// characters cut. ShowKillsMenu fills label i from type i + 1, so the two orders agree.
		menu.killsLabels = new UILabel[9];
		for (int i = 0; i < menu.killsLabels.Length; i++)
		{
			menu.killsLabels[i] = this.Widget<UILabel>(kills, ((Constants.EnemyType)(i + 1)).ToString().Substring(6));
		}
		menu.totalKillsLabel = this.Widget<UILabel>(kills, "Total");
		this.Button(kills, "KillsBack", handler.KillsBackClicked);
		GameObject battles = menu.battlesMenu = this.Panel("BattlesMenu", false);
		Action[] battleClicks = new Action[] { handler.Battle1Clicked, handler.Battle2Clicked, handler.Battle3Clicked, handler.Battle4Clicked, handler.Battle5Clicked, handler.Battle6Clicked };
		for (int i = 0; i < battleClicks.Length; i++)
		{
			this.Button(battles, "Battle" + (i + 1), battleClicks[i]);
		}
		this.Button(battles, "BattlesBack", handler.BattlesBackClicked);
	}

	private void BuildGame()
	{
		GameController game = this.Add<GameController>("GameController");
		GameplayClickHandler handler = this.Add<GameplayClickHandler>("GameplayClickHandler");
		GameObject hud = this.Panel("Hud", true);
		this.Button(hud, "Pause", handler.PauseClicked);
		this.Button(hud, "Camera", handler.CameraClicked);
		this.Button(hud, "Attack", handler.AttackClicked);
		this.Button(hud, "MoreGames", handler.MoreGamesPressed);
		game.pausePanel = this.Panel("PausePanel", false);
		this.Button(game.pausePanel, "Resume", handler.ResumeClicked);
		this.Button(game.pausePanel, "Home", handler.HomeClicked);
		this.Button(game.pausePanel, "Restart", handler.RestartClicked);
		this.Button(game.pausePanel, "Upgrades", handler.UpgradesClicked);
		// The component sits on a hidden panel, so Load sends it no Awake or Start;
		// GameController.Start calls its Init for adventures.
		GameObject adventures = this.Panel("AdventuresPanel", false);
		AdventuresPanel panel = game.adventuresPanel = adventures.AddComponent<AdventuresPanel>();
		panel.titleLabel = this.Widget<UILabel>(adventures, "Title");
		panel.headingLabel = this.Widget<UILabel>(adventures, "Heading");
		panel.descriptionLabel = this.Widget<UILabel>(adventures, "Description");
		panel.stars = new UISprite[3];
		for (int i = 0; i < panel.stars.Length; i++)
		{
			panel.stars[i] = this.Widget<UISprite>(adventures, "Star_" + (i + 1));
			panel.stars[i].spriteName = "Star";
		}
		// Restart and Home also exist on the pause panel, so a click goes to whichever shown one
		// was built first.
		panel.restartButton = this.Button(adventures, "Restart", handler.RestartClicked);
		panel.homeButton = this.Button(adventures, "Home", handler.HomeClicked);
		panel.playButton = this.Button(adventures, "Play", handler.AdventuresPlayClicked);
		GameObject camera = this.Add("MainCamera");
		Camera.main = camera.AddComponent<Camera>();
		// The camera starts away from CameraMove's back-view target of (0, 4, -8) at 16°, which
		// KTCamera also restores when it leaves the top view.
		camera.transform.localPosition = new Vector3(0f, 12f, -24f);
		camera.transform.localEulerAngles = new Vector3(40f, 0f, 0f);
		CameraMove cameraMove = camera.AddComponent<CameraMove>();
		cameraMove.targetPos = new Vector3(0f, 4f, -8f);
		cameraMove.targetAngles = new Vector3(16f, 0f, 0f);
		// SmoothFollow starts off; KTCamera turns it on only in the back view.
		camera.AddComponent<SmoothFollow>().enabled = false;
		KTCamera ktCamera = camera.AddComponent<KTCamera>();
		ktCamera.topPos = new Vector3(0f, 30f, 0f);
		ktCamera.topAngles = new Vector3(90f, 0f, 0f);
		// The rain objects are registered as hidden panels, so Print lists them only once
		// something shows them.
		this.Add<EffectsHandler>("EffectsHandler").rainEffects = new GameObject[] { this.Panel("Rain_1", false), this.Panel("Rain_2", false) };
	}

	private GameObject Add(string name)
	{
		GameObject gameObject = new GameObject(name);
		this.objects.Add(gameObject);
		return gameObject;
	}

	private T Add<T>(string name) where T : Component, new()
	{
		return this.Add(name).AddComponent<T>();
	}

	private GameObject Panel(string name, bool active)
	{
		GameObject panel = this.Add(name);
		panel.SetActive(active);
		this.panels.Add(panel);
		return panel;
	}

	/// <summary>
	/// Ties the widget to its panel, so Click and Print use the widget only while that panel is
	/// active.
	/// </summary>
	private T Widget<T>(GameObject panel, string name) where T : Component, new()
	{
		T widget = this.Add<T>(name);
		this.panelOf[widget.gameObject] = panel;
		return widget;
	}

	private UIButton Button(GameObject panel, string name, Action click)
	{
		UIButton button = this.Widget<UIButton>(panel, name);
		this.clicks[button.gameObject] = click;
		return button;
	}
}
