/*
 * Plays the example host's levels frame by frame and checks what the game's scripts do with each
 * input. Load silences output, restarts the host and asks for a level, which is built at the end
 * of that frame. Frames then captures every line printed during the given frames, so tests can
 * look for button, load, quit or sound lines. Find takes the first component of a type in the
 * current scene. Load rebuilds the scene, but other static state, such as the time scale, quality
 * level and selected car, carries over from test to test.
 */
using System;
using System.IO;
using System.Linq;
using RacingGameKit;
using UnityEngine;
using Xunit;

// Each job of the scripts, played through the example's scenes as a player would, one frame a line.
// The tests share the engine's static state, so they stay in this one class and run one after another.
public class JobTests
{
	static void Load(string level)
	{
		// Discards the lines printed during setup, so only the lines from Frames are checked.
		Console.SetOut(TextWriter.Null);
		Host.Start();
		// The load frame still runs Update and OnGUI in the level that Start left, then builds the
		// requested one.
		Host.Frame("load " + level);
	}

	// Plays the frames and returns the lines that the stand-in printed.
	static string[] Frames(params string[] frames)
	{
		var output = new StringWriter();
		Console.SetOut(output);
		foreach (var frame in frames) Host.Frame(frame);
		// The trailing newline leaves one empty last element, which no assertion matches.
		return output.ToString().Split(Environment.NewLine);
	}

	/// <summary>
	/// First throws when no object in the scene has a T.
	/// </summary>
	static T Find<T>() => GameObject.scene.Select(o => o.GetComponent<T>()).First(c => c != null);

	[Fact]
	public void BusButtonReplacesThePreviewWithAStillCopyOfItsBus()
	{
		Load("Main1");
		var menu = Find<ChoiseCar>();
		Assert.Equal("Bus 1(Clone)", menu.LastCreatedGameObject.name);
		Assert.Equal(menu.DropLocation.position, menu.LastCreatedGameObject.transform.position);

		// A click at (250, 100) must destroy the Bus 1 preview; the lines that follow expect a Bus
		// 3 clone in its place.
		Assert.Contains("Destroy Bus 1(Clone)", Frames("click 250 100"));
		var preview = menu.LastCreatedGameObject;
		Assert.Equal("Bus 3(Clone)", preview.name);
		Assert.DoesNotContain(GameObject.scene, o => o.name == "Bus 1(Clone)");
		// Copy keeps component order, so this list also shows that the preview has lost
		// Racer_Register while the prefab keeps it.
		Assert.Equal(new[] { "Transform", "Rigidbody", "RGKCar_Setup", "RGKCar_Engine" }, preview.components.Select(c => c.GetType().Name));
		Assert.Equal(RigidbodyConstraints.FreezePositionX, preview.rigidbody.constraints);
		Assert.False(preview.transform.FindChild("_RacerTag").gameObject.active);
		Assert.NotNull(menu.RaceCars[2].GetComponent<Racer_Register>());
	}

	[Fact]
	public void MissionStartRegistersTheChosenPrefabAndLoadsTheTrack()
	{
		Load("Main1");
		var bus = Find<ChoiseCar>().RaceCars[2];
		// After the three clicks, the prefab itself, not the preview clone, must be the selected
		// car.
		Frames("click 250 100", "click 100 220", "click 50 40");
		Assert.Equal("Mission1", Application.loadedLevelName);
		Assert.Same(bus, RaceManagerStaticData.SelectedCar);
		Assert.Equal("Enter your name", bus.GetComponent<Racer_Register>().RacerName);
		// Mission1 instantiates SelectedCar, so its copy in the new scene is named "Bus 3(Clone)".
		Assert.Contains(GameObject.scene, o => o.name == "Bus 3(Clone)");
	}

	[Fact]
	public void MissionStartWithoutRacerRegisterLogsAndStillStarts()
	{
		Load("Main1");
		var bus = Find<ChoiseCar>().RaceCars[0];
		// Removing the component from the prefab makes GetComponent return null; the next Load
		// builds fresh buses, so later tests are not affected.
		UnityEngine.Object.Destroy(bus.GetComponent<Racer_Register>());
		Assert.Contains("raceregister fail", Frames("click 100 220", "click 50 40"));
		Assert.Equal("Mission1", Application.loadedLevelName);
		Assert.Same(bus, RaceManagerStaticData.SelectedCar);
	}

	[Fact]
	public void QualityButtonsSetTheirLevels()
	{
		Load("Main1");
		foreach (var (y, level) in new[] { (100, QualityLevel.Fastest), (175, QualityLevel.Fast), (250, QualityLevel.Simple), (325, QualityLevel.Good) }) {
			Frames("click 575 " + y);
			Assert.Equal(level, QualitySettings.currentLevel);
		}
	}

	[Fact]
	public void DownloadButtonOpensTheFilesAddress()
	{
		Load("Download");
		Assert.EndsWith(".obb", Frames("click 50 50").Single(line => line.StartsWith("OpenURL ")));
	}

	[Fact]
	public void EscapeGoesBackToItsLevel()
	{
		Load("Download");
		// GetKeyDown(KeyCode.Escape) lowercases the name, so "escape" matches.
		Frames("key escape");
		Assert.Equal("Main1", Application.loadedLevelName);
	}

	[Fact]
	public void ExitOrNotGoesBackToTheMenuOrQuits()
	{
		Load("Exit");
		Frames("click 300 250");
		Assert.Equal("Main1", Application.loadedLevelName);
		// The first click left the Exit level, so it is loaded again before testing the quit
		// button.
		Load("Exit");
		Assert.Contains("Quit", Frames("click 450 250"));
		// Quit only prints a line, so the level stays Exit.
		Assert.Equal("Exit", Application.loadedLevelName);
	}

	[Fact]
	public void EscapePausesAndResumesAndTheMenuAnswersOnlyWhilePaused()
	{
		Load("Mission1");
		// Before the pause, a click at that spot must not hit a "Quit Game" button.
		Assert.DoesNotContain("Button Quit Game", Frames("click 400 350"));
		Frames("key escape");
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("Quit", Frames("click 400 350"));
		Frames("key escape");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Find<Pause>().isPaused);
	}

	[Fact]
	public void PauseMenuLeavesTheGameUnfrozen()
	{
		Load("Mission1");
		// Time.timeScale is static and survives a level rebuild, so leaving through the pause menu
		// must set it back to 1 itself.
		Assert.Contains("LoadLevel Mission1", Frames("key escape", "click 400 475"));
		Assert.Equal(1, Time.timeScale);
		Frames("key escape", "click 400 225");
		Assert.Equal("Main1", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void LightButtonsSetEveryLightOppositeTheFirstAndTheLabelFollows()
	{
		Load("Mission1");
		foreach (var (lights, x, label) in new[] { (Find<FrontLight>().lights, 50, "Front Light"), (Find<BackLight>().lights, 150, "Back Light") }) {
			// Lights that disagree show that every light is set opposite the first one: the first
			// is on, so the click turns all of them off.
			lights[1].enabled = false;
			Assert.Contains("Button Disable " + label, Frames("click " + x + " 120"));
			Assert.All(lights, light => Assert.False(light.enabled));
			Assert.Contains("Button Enable " + label, Frames("click " + x + " 120"));
			Assert.All(lights, light => Assert.True(light.enabled));
		}
	}

	[Fact]
	public void HornPlaysItsClipOnce()
	{
		Load("Mission1");
		var horn = Find<Hupe>();
		// Starts looped so that the assertion shows the horn clears loop.
		horn.audio.loop = true;
		var output = Frames("click 50 200");
		Assert.Same(horn.track, horn.audio.clip);
		Assert.False(horn.audio.loop);
		Assert.Single(output, line => line.StartsWith("AudioSource Horn plays"));
	}

	[Fact]
	public void CameraButtonsTurnOnTheirOwnCamera()
	{
		Load("Mission1");
		var first = Find<CameraSwitchToFirst>();
		Assert.True(first.camera1.enabled);
		Assert.False(first.camera2.enabled);
		// Each pair is a click and the expected state of camera1; clicking (50, 50) twice checks
		// that repeating a button changes nothing.
		foreach (var (button, camera1) in new[] { ("click 150 50", true), ("click 50 50", false), ("click 50 50", false), ("click 150 50", true) }) {
			Frames(button);
			Assert.Equal(camera1, first.camera1.enabled);
			Assert.Equal(!camera1, first.camera2.enabled);
		}
	}

	[Fact]
	public void WaterShowsTheFarObjectUntilThePlayerEnters()
	{
		Load("Mission1");
		var water = Find<ShowOnlyOneWaterObject>();
		Assert.False(water.nearWaterObject.renderer.enabled);
		Assert.True(water.farWaterObject.renderer.enabled);
		Frames("enter");
		Assert.True(water.nearWaterObject.renderer.enabled);
		Assert.False(water.farWaterObject.renderer.enabled);
		Frames("exit");
		Assert.False(water.nearWaterObject.renderer.enabled);
		Assert.True(water.farWaterObject.renderer.enabled);
	}

	[Fact]
	public void AxesMoveTheMotorTurnedWithThePlayerAndJumpIsHeld()
	{
		Load("Mission1");
		var motor = Find<CharacterMotor>();
		// Vertical is set to 0 first because axes carry over between frames.
		Frames("axis Vertical 0", "axis Horizontal 0.5");
		Assert.Equal(new Vector3(0.25f, 0, 0), motor.inputMoveDirection);
		motor.transform.rotation = Quaternion.Euler(0, 90, 0);
		Frames("axis Vertical 1");
		// The input (0.5, 0, 1) points along (1, 0, 2)/√5; turned 90° about Y, which maps (x, y,
		// z) to (z, y, -x), that becomes (2, 0, -1)/√5.
		Assert.Equal(new Vector3(2, 0, -1) / MathF.Sqrt(5), motor.inputMoveDirection);
		Frames("button Jump");
		Assert.True(motor.inputJump);
		// The empty frame clears the held buttons, so jump must fall back to false.
		Frames("");
		Assert.False(motor.inputJump);
	}

	[Fact]
	public void RotationTurnsItsObjectAboutItsOwnYAxisOnLoad()
	{
		Load("Mission1");
		// Vector3 equality allows 1e-5, so rounding in the quaternion product still compares
		// equal.
		Assert.Equal(new Vector3(1, 0, 0), Find<Rotation>().transform.rotation * new Vector3(0, 0, 1));

		var tilted = new GameObject("tilted");
		tilted.transform.rotation = Quaternion.Euler(0, 0, 90);
		tilted.AddComponent<Rotation>();
		// This object was made outside Host and is not in the scene, so the load messages are sent
		// by hand in Host's order.
		tilted.SendMessage("Awake");
		tilted.SendMessage("Main");
		// The Z tilt lays the object's own Y axis along world -X, so a 90° turn about it carries
		// (0, 0, 1) to (0, 1, 0); a turn about world Y would give (1, 0, 0).
		Assert.Equal(new Vector3(0, 1, 0), tilted.transform.rotation * new Vector3(0, 0, 1));
	}

	[Fact]
	public void ZwischenGoesOnToTheMenu()
	{
		Load("Zwischen");
		// Start's build loop already passed through Zwischen, which asked for Main1.
		Assert.Equal("Main1", Application.loadedLevelName);
		Assert.NotNull(Find<ChoiseCar>());
	}
}
