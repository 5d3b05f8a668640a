// The start: plays the engine's part on the stand-in of stubs/UnityEngine. It builds each level in code as
// the engine would load it, then plays one frame for each line of standard input.
using System;
using System.Globalization;
using System.Linq;
using RacingGameKit;
using UnityEngine;

// Turns standard input into engine frames for the game's scripts. Host.Start sets the level names
// in build order and builds level 0. Each later line becomes one frame: it resets the one-frame
// inputs, applies the line's input, sends Update and OnGUI to every active object in
// GameObject.scene, and then builds any level asked for meanwhile. A level is built by clearing
// the scene, creating its objects with their inspector values, and sending Awake, Main and Start,
// so a load asked for mid-frame only takes effect after the whole frame has run in the old scene.
Host.Start();
// Reading ends when ReadLine returns null at the end of input; an empty line still plays a frame
// with no input.
for (string line; (line = Console.ReadLine()) != null;) Host.Frame(line);

public static class Host
{
	public static void Start()
	{
		// LoadLevel(int) indexes this array, so its order is the build order and index 0,
		// "Zwischen", is built first.
		Application.levels = new[] { "Zwischen", "Main1", "Mission1", "Download", "Exit" };
		Application.LoadLevel(0);
		LoadPending();
	}

	// One frame of input: click X Y, key NAME, axis NAME VALUE, button NAME, enter, exit, load NAME or nothing.
	public static void Frame(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Clicks, key presses and held buttons last one frame only; axes are never reset, so an
		// axis keeps its value until a later axis line changes it.
		GUI.click = null;
		Input.keyDown = null;
		Input.buttons.Clear();
		// An empty or all-space line gives null here, matches no case, and so only sends Update
		// and OnGUI.
		switch (words.FirstOrDefault()) {
			case "click": GUI.click = (Number(words[1]), Number(words[2])); break;
			case "key": Input.keyDown = words[1]; break;
			case "axis": Input.axes[words[1]] = Number(words[2]); break;
			case "button": Input.buttons.Add(words[1]); break;
			case "enter": Send("OnTriggerEnter"); break;
			case "exit": Send("OnTriggerExit"); break;
			// This only sets Application.pending; an unknown name is logged and nothing is loaded.
			case "load": Application.LoadLevel(words[1]); break;
		}
		Send("Update");
		Send("OnGUI");
		LoadPending();
	}

	/// <summary>
	/// The invariant culture reads "0.5" the same on every machine locale.
	/// </summary>
	static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

	static void Send(string message)
	{
		// ToArray takes a snapshot, so a script that instantiates or destroys objects during the
		// message does not change the list being walked; objects added mid-pass get only the next
		// message.
		foreach (var gameObject in GameObject.scene.ToArray())
			if (gameObject.active) gameObject.SendMessage(message);
	}

	static void LoadPending()
	{
		// This is a loop because Awake, Main or Start can ask for another level; pending is
		// cleared first so that a pass which loads nothing ends it.
		while (Application.pending is string level) {
			Application.pending = null;
			// Static values such as RaceManagerStaticData.SelectedCar outlive this clear, which is
			// how the menu's choice reaches Mission1.
			GameObject.scene.Clear();
			Build(level);
			Send("Awake");
			Send("Main");
			Send("Start");
		}
	}

	static GameObject Make(string name)
	{
		var gameObject = new GameObject(name);
		GameObject.scene.Add(gameObject);
		return gameObject;
	}

	static T Add<T>(string name) where T : Component, new() => Make(name).AddComponent<T>();

	// A bus prefab: an asset, not in play.
	static GameObject Bus(int number)
	{
		// The bus is never added to the scene, so it gets no messages; Instantiate copies it, with
		// its _RacerTag child, as "Bus N(Clone)".
		var bus = new GameObject("Bus " + number);
		bus.AddComponent<Rigidbody>();
		bus.AddComponent<Racer_Register>();
		bus.AddComponent<RGKCar_Setup>();
		bus.AddComponent<RGKCar_Engine>();
		new GameObject("_RacerTag").transform.parent = bus.transform;
		return bus;
	}

	// The levels, with the values that the scripts expect from the inspector; art and clips are blank placeholders.
	static void Build(string level)
	{
		switch (level) {
			case "Zwischen":
				Add<Zwischen>("Zwischen");
				break;
			case "Main1":
				var menu = Add<ChoiseCar>("Menu");
				// Range(1, 11) gives Bus 1 to Bus 11, so RaceCars[2] is Bus 3.
				menu.RaceCars = Enumerable.Range(1, 11).Select(Bus).ToList();
				menu.DropLocation = Make("DropLocation").transform;
				menu.DropLocation.position = new Vector3(0, 1, 5);
				menu.nextLevel = "Mission1";
				var graphics = Add<Graphics>("Graphics");
				graphics.Season_01 = new Texture2D { name = "Season_01" };
				graphics.Season_02 = new Texture2D { name = "Season_02" };
				graphics.Season_03 = new Texture2D { name = "Season_03" };
				graphics.Season_04 = new Texture2D { name = "Season_04" };
				break;
			case "Mission1":
				// SelectedCar stays null until a mission is started from the menu, so loading
				// Mission1 directly builds it with no bus.
				if (RaceManagerStaticData.SelectedCar != null)
					UnityEngine.Object.Instantiate(RaceManagerStaticData.SelectedCar, new Vector3(0, 1, 0), Quaternion.identity);
				Add<FrontLight>("FrontLight").lights = new[] { Add<Light>("Front light left"), Add<Light>("Front light right") };
				Add<BackLight>("BackLight").lights = new[] { Add<Light>("Back light left"), Add<Light>("Back light right") };
				var horn = Add<Hupe>("Horn");
				horn.gameObject.AddComponent<AudioSource>();
				horn.track = new AudioClip { name = "horn clip" };
				Camera camera1 = Add<Camera>("Camera 1"), camera2 = Add<Camera>("Camera 2");
				var toFirst = Add<CameraSwitchToFirst>("CameraSwitchToFirst");
				toFirst.camera1 = camera1;
				toFirst.camera2 = camera2;
				var toSecond = Add<CameraSwitchToSecond>("CameraSwitchToSecond");
				toSecond.camera1 = camera1;
				toSecond.camera2 = camera2;
				Add<Pause>("Pause");
				var water = Add<ShowOnlyOneWaterObject>("Water");
				water.nearWaterObject = Add<Renderer>("Near water").gameObject;
				water.farWaterObject = Add<Renderer>("Far water").gameObject;
				Add<CharacterMotor>("Player").gameObject.AddComponent<FPSInputController>();
				Add<Rotation>("Rotating object");
				break;
			case "Download":
				Add<Download>("Download").MenuSkin = new GUISkin { name = "MenuSkin" };
				Add<Back>("Back").Level = "Main1";
				break;
			case "Exit":
				Add<Exitornot>("Exitornot");
				break;
		}
	}
}
