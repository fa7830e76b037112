// The host's part: builds scene mainGamePlay in code, as the engine would load it, and plays it from
// commands typed one a line on standard input, printing what the screen shows after each.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Cameras;
using UnityStandardAssets.Characters.ThirdPerson;

/// <summary>
/// Drives the frame loop: "tap", "color", "wait", "swallow" and "back" become calls on the scene's
/// scripts or frames, and Screen reads the result back from active objects and static counters.
/// </summary>
public static class Host
{
	/// <summary>
	/// Seconds per frame for every frame Run and Open drive; "wait 1" runs Math.Round(1 / 0.02) =
	/// 50 frames, plus the one Run adds after each command.
	/// </summary>
	public const float Step = 0.02f;
	const string Commands = "commands: tap play|pause|cancel|change|menu|retry, color N, wait S, swallow N, back";
	/// <summary>
	/// Screen lists only the names here whose object is active, since GameObject.Find skips
	/// inactive objects; a closed panel is simply absent from the list.
	/// </summary>
	static readonly string[] Panels = { "mainPanel", "pauseBtn", "pausePanel", "controlPanel", "controller", "changePanel", "gameOverPanel", "timerPanel" };

	public static void Main()
	{
		// The loop stops at the end of input, or once a frame has called Application.Quit, as the
		// back key does.
		Open();
		string line;
		while (!Application.hasQuit && (line = Console.ReadLine()) != null)
			Console.WriteLine(Run(line) ? Screen() : Commands);
	}

	/// <summary>
	/// Loads scene mainGamePlay and runs its first frame.
	/// </summary>
	public static void Open()
	{
		// LoadScene only marks the scene pending; the frame below destroys the objects not kept,
		// calls Build and runs Start on the new scripts, so the scene exists only after it.
		SceneManager.scenes["mainGamePlay"] = Build;
		SceneManager.LoadScene("mainGamePlay", LoadSceneMode.Single);
		Engine.Frame(Step);
	}

	/// <summary>
	/// Carries out one command, then runs a frame; false for an unknown command.
	/// </summary>
	public static bool Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// The argument counts only when there are exactly two words, so "tap" alone, "back x" or
		// an empty line fall to default and return false.
		string word = words.Length == 2 ? words[1] : null;
		KeyCode? key = null;
		switch (words.FirstOrDefault())
		{
		case "tap" when word != null:
			Find<main>("main").play(word);
			break;
		case "color" when int.TryParse(word, out int index):
			Find<main>("main").change(index);
			break;
		case "wait" when float.TryParse(word, out float seconds):
			for (int frame = 0; frame < Math.Round(seconds / Step); frame++)
				Engine.Frame(Step);
			break;
		// Each prop is a new aboveGround object passed to the rim's and then the bottom's
		// OnTriggerEnter, with one frame after each; "swallow 3" runs three frames plus the final
		// one.
		case "swallow" when int.TryParse(word, out int count):
			for (int prop = 0; prop < count; prop++)
			{
				GameObject swallowed = new GameObject("prop", typeof(Collider));
				swallowed.tag = "aboveGround";
				GameObject.Find("holeRim").SendMessage("OnTriggerEnter", swallowed.GetComponent<Collider>());
				GameObject.Find("holeBottom").SendMessage("OnTriggerEnter", swallowed.GetComponent<Collider>());
				Engine.Frame(Step);
			}
			break;
		case "back" when word == null:
			key = KeyCode.Escape;
			break;
		default:
			return false;
		}
		// Escape is down only in this frame; Engine.Frame clears the key before it returns.
		Engine.Frame(Step, key);
		return true;
	}

	public static string Screen()
	{
		main menu = Find<main>("main");
		timer clock = Find<timer>("timer");
		return "timer " + clock.timerText.text + " | " + menu.highScore.text + " | game over " + clock.gameOverText.text
			+ " | " + menu.changeTxt.text + " | open " + string.Join(",", Panels.Where(p => GameObject.Find(p) != null))
			+ " | scale " + GameObject.Find("hole").transform.localScale.x + " | points " + onTriggerDestroy.inc
			+ " | eaten " + blackHoleGameplay.eaten + " | cars " + carSpawn.number + "," + carSpawn1.number + "," + carSpawn2.number;
	}

	/// <summary>
	/// GameObject.Find sees only active objects, so the named object must be active, or the call
	/// throws a NullReferenceException.
	/// </summary>
	public static T Find<T>(string name)
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	static GameObject Panel(string name, bool open)
	{
		GameObject panel = new GameObject(name);
		panel.SetActive(open);
		return panel;
	}

	static Text Label(string name, string text)
	{
		Text label = new GameObject(name, typeof(Text)).GetComponent<Text>();
		label.text = text;
		return label;
	}

	/// <summary>
	/// Scene mainGamePlay: the menu, the round's timer, the hole, the camera and three car lanes.
	/// </summary>
	static void Build()
	{
		// One controlPanel object is shared by the menu and the timer, so a change either makes to
		// it is seen by the other.
		GameObject controlPanel = Panel("controlPanel", true);
		main menu = new GameObject("main", typeof(main)).GetComponent<main>();
		menu.again = menu;
		menu.mainPanel = Panel("mainPanel", true);
		menu.pauseBtn = Panel("pauseBtn", false);
		menu.pausePanel = Panel("pausePanel", false);
		menu.controlPanel = controlPanel;
		menu.controller = Panel("controller", false);
		menu.changePanel = Panel("changePanel", false);
		menu.changeTxt = Label("changeTxt", "Change Color");
		menu.highScore = Label("highScore", "");
		menu.playerColor = new Material();
		// Eight colours, red rising and green falling with the index: index 3 gives (3/7, 4/7,
		// 0.5).
		menu.player = Enumerable.Range(0, 8).Select(i => new Color(i / 7f, 1 - i / 7f, 0.5f)).ToArray();
		// One closed Check marker per colour, Check0 to Check7, matching the indexes of player.
		menu.Check = Enumerable.Range(0, 8).Select(i => Panel("Check" + i, false)).ToArray();

		timer clock = new GameObject("timer", typeof(timer)).GetComponent<timer>();
		clock.timerText = Label("timerText", "100");
		clock.gameOverText = Label("gameOverText", "");
		clock.controlPanel = controlPanel;
		clock.gameOverPanel = Panel("gameOverPanel", false);
		clock.timerPanel = Panel("timerPanel", true);

		new GameObject("ThirdPersonController", typeof(ThirdPersonCharacter));
		GameObject hole = new GameObject("hole", typeof(Rigidbody), typeof(playerSize), typeof(blackHoleGameplay));
		onTrigger rim = new GameObject("holeRim", typeof(Collider), typeof(onTrigger)).GetComponent<onTrigger>();
		rim.body = hole.GetComponent<Rigidbody>();
		// The bottom trigger is shared by the menu and playerSize; the rim trigger sits on its own
		// object and reaches the hole through rim.body.
		menu.ScoreTrigger = new GameObject("holeBottom", typeof(Collider), typeof(onTriggerDestroy)).GetComponent<onTriggerDestroy>();
		playerSize size = hole.GetComponent<playerSize>();
		size.score = menu.ScoreTrigger;
		size.player = hole;
		size.coll = rim.transform;
		size.close = new GameObject("camera", typeof(ProtectCameraFromWallClip)).GetComponent<ProtectCameraFromWallClip>();

		new GameObject("fader", typeof(Renderer), typeof(CutoffFader));
		// Lanes start at z 0, 40 and 80, and each square spans 20 in z, so the lanes never
		// overlap.
		Lane("spawnPoints", typeof(carSpawn), typeof(CarWaypointMover), 0);
		Lane("1spawnPoints", typeof(carSpawn1), typeof(CarLaneOneMover), 40);
		Lane("2spawnPoints", typeof(carSpawn2), typeof(CarLaneTwoMover), 80);
	}

	/// <summary>
	/// A spawner with four waypoints round a 20 by 20 square, and its car prefab, kept out of the scene.
	/// </summary>
	static void Lane(string name, Type spawner, Type mover, float z)
	{
		// The prefab is taken off Engine.objects, so the frame loop never runs its scripts and
		// Find never returns it; copies made with Instantiate are added to the scene.
		GameObject car = new GameObject("car", typeof(Collider), mover);
		car.tag = "aboveGround";
		Engine.objects.Remove(car);
		// The mover and spawner types are chosen at run time, so their fields are set through
		// dynamic; GetComponent<MonoBehaviour> returns the mover because Collider is not a
		// MonoBehaviour.
		dynamic drive = car.GetComponent<MonoBehaviour>();
		drive.speed = 10f;
		dynamic spawn = new GameObject(name, spawner).GetComponent<MonoBehaviour>();
		spawn.spawnObject = car;
		spawn.spawnPoints = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			spawn.spawnPoints[i] = new GameObject(name + i);
			// Waypoint 0 is (0,0,z), 1 is (20,0,z), 2 is (20,0,z+20) and 3 is (0,0,z+20), a loop
			// 80 units long.
			spawn.spawnPoints[i].transform.position = new Vector3(i == 1 || i == 2 ? 20 : 0, 0, z + (i >= 2 ? 20 : 0));
		}
	}
}
