// The example host plays the engine's part: it builds scene 0 (the menu) and 9 (the level) when
// Application.LoadLevel asks, runs frames, and plays one short session, printing what changes.
using System;
using UnityEngine;

/// <summary>
/// Static references to the objects that the latest Build made, so Main and the tests can reach
/// them. Each rebuild of a scene replaces them.
/// </summary>
public static class Host
{
	public static Menu menu;
	public static GameObject level, ball, sionik, pausePanel, youLose;
	public static DragAndDrop drag;
	public static GameOver gameOver;
	public static AudioSource audio;

	/// <summary>
	/// The new GameObject joins GameObject.scene when it is constructed and gets its Transform
	/// before T is added, so the returned component's transform is ready at once.
	/// </summary>
	static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	static void Build(int scene)
	{
		// The request is cleared before building. A LoadLevel call made by a script during Awake
		// or Start then stays pending for the next frame instead of being wiped.
		Application.levelToLoad = -1;
		if (scene == 0)
		{
			menu = Add<Menu>("Menu");
			menu.s = Add<UISlider>("Volume");
			menu.t = Add<UIToggle>("Sound");
		}
		if (scene == 9)
		{
			Camera camera = Add<Camera>("Camera");
			camera.transform.position = new Vector3(0, 0, -8);
			Add<RotateBoard>("Board");
			Add<RotateCube>("Cube");
			ball = Add<Collider>("Ball").gameObject;
			ball.AddComponent<Rigidbody>();
			sionik = new GameObject("Sionik");
			sionik.transform.eulerAngles = new Vector3(0, 90, 0);
			pausePanel = new GameObject("Pause");
			pausePanel.SetActive(false);
			youLose = new GameObject("You lose");
			youLose.SetActive(false);
			// Menu.LevelInAllGame is read at build time. Picking button Three in the menu names
			// this object "Level 3".
			level = new GameObject("Level " + Menu.LevelInAllGame);
			drag = level.AddComponent<DragAndDrop>();
			drag.objs = new GameObject[] { ball };
			drag.useScale = Add<UIProgressBar>("Meter");
			drag.maxForClamp = Screen.height;
			gameOver = level.AddComponent<GameOver>();
			gameOver.Target = ball;
			gameOver.YouLose = youLose;
			gameOver.label = Add<UILabel>("Count");
			gameOver.ste = camera.gameObject.AddComponent<SepiaToneEffect>();
			// The effect starts off. The tests expect GameOver to turn it on when the game is
			// lost.
			gameOver.ste.enabled = false;
			gameOver.x = 1;
			LevelMenu levelMenu = level.AddComponent<LevelMenu>();
			levelMenu.Sionik = sionik;
			levelMenu.pause = pausePanel;
			levelMenu.YouLose = youLose;
			levelMenu.noise = camera.gameObject.AddComponent<NoiseEffect>();
			levelMenu.noise.enabled = false;
			TransfromLeftRight leftRight = level.AddComponent<TransfromLeftRight>();
			leftRight.Target = sionik;
			// Sionik was turned 90° about y, so moves along its own x show up on world z. That is
			// the axis the tests check against these limits.
			leftRight.Left = 3;
			leftRight.Right = -3;
			audio = level.AddComponent<AudioSource>();
			level.AddComponent<VolumeInAllScenes>().audio = audio;
		}
		// All fields are wired before Awake and Start go out, so every script sees its references
		// from its first message.
		Send("Awake");
		Send("Start");
	}

	static void Send(string message)
	{
		// The scene is copied first because a message can add objects or call LoadLevel, which
		// clears the list. Objects in the copy still get the rest of this message.
		foreach (GameObject g in GameObject.scene.ToArray())
			g.SendMessage(message);
	}

	// One frame: the scene that a script asked for, then the physics step, the update and the GUI.
	public static void Frame()
	{
		// A LoadLevel made during a frame's Update clears the scene at once, but the new scene is
		// only built at the start of the next frame.
		if (Application.levelToLoad >= 0) Build(Application.levelToLoad);
		Send("FixedUpdate");
		Send("Update");
		Send("OnGUI");
	}

	// Runs frames, then prints the step and what the game shows.
	static void Run(string step, int frames)
	{
		for (int i = 0; i < frames; i++) Frame();
		// Run with 0 frames only prints. A loaded level of 0 selects the short menu line.
		Console.WriteLine(step + ": " + (Application.loadedLevel == 0 ? "menu, volume " + AudioListener.volume
			: level.name + ", volume " + audio.volume + ", ball " + ball.transform.position + ", meter " + drag.useScale.value.ToString("F4")
			+ ", count " + gameOver.label.text + ", Sionik " + sionik.transform.position + (pausePanel.active ? ", paused" : "") + (youLose.active ? ", you lose" : "")));
	}

	static void Main()
	{
		// This only records the request; the first Frame builds the menu.
		Application.LoadLevel(0);
		Run("start", 1);
		menu.s.value = 0.5f;
		Run("set the volume to 0.5", 1);
		menu.gameObject.SendMessage("Three");
		Run("pick level three", 1);
		Input.leftButton = true;
		for (int i = 0; i < 4; i++)
		{
			// The mouse starts at the screen centre (400, 300) and moves 30 pixels right each
			// frame, with the left button held.
			Input.mousePosition = new Vector3(Screen.width / 2 + 30 * i, Screen.height / 2, 0);
			Run("drag the ball, mouse at " + Input.mousePosition, 1);
		}
		// GUI rectangles count y from the top, so this point is 570 pixels down from the top edge,
		// near the bottom left.
		Input.mousePosition = new Vector3(50, 30, 0);
		Run("hold the left button for 20 frames", 20);
		Input.mousePosition = new Vector3(Screen.width - 55, 30, 0);
		Run("hold the right button for 10 frames", 10);
		Input.leftButton = false;
		level.SendMessage("Pause");
		Run("pause", 1);
		level.SendMessage("PauseEnd");
		Run("resume", 1);
		ball.rigidbody.velocity = new Vector3(2, 2, 2);
		int frames = 0;
		// The ball is kept fast on all three axes, and frames run until the You lose panel turns
		// active.
		for (; !youLose.active; frames++) Frame();
		Run("the ball ran fast for " + frames + " frames", 0);
		level.SendMessage("Retry");
		Run("retry", 1);
		level.SendMessage("BackMenu");
		Run("back to the menu", 1);
		menu.gameObject.SendMessage("Quit");
		// Menu's Quit sets Application.quitting.
		Console.WriteLine(Application.quitting ? "quit: the game stopped" : "quit: the game goes on");
	}
}
