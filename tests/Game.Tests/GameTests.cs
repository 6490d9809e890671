using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class: the engine's state is global, so the tests run one at a time.
public class GameTests {
	/// <summary>
	/// xUnit builds a new instance for each test, so Count sees only this test's sounds.
	/// </summary>
	readonly StringWriter output = new StringWriter();

	public GameTests() {
		Console.SetOut(output);
		Console.SetError(TextWriter.Null);
		Scenes.Register();
		Player.Load("Title");
		// Load keeps whatever key a previous test held, which would stop the first keyed frame
		// from counting as a press.
		Player.Release();
	}

	static void Frames(int count, params KeyCode[] keys) {
		for (int i = 0; i < count; i++) {
			Player.Frame(keys);
		}
	}

	/// <summary>
	/// The last keyless frame starts the new ball's scripts, since Touch reaches only started
	/// scripts, and it lets go of Return.
	/// </summary>
	static GameObject Launch(int waitFrames = 0) {
		Player.Load("MainScene");
		Frames(waitFrames);
		Frames(1, KeyCode.Return);
		Frames(1);
		return GameObject.Find("Ball(Clone)");
	}

	static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;

	int Count(string sound) => output.ToString().Split('\n').Count(l => l == "♪ " + sound);

	[Fact]
	public void ReturnOrStartButtonLoadsMainScene() {
		Frames(1, KeyCode.Return);
		Assert.Equal("MainScene", Player.scene);
		// Return is still held from the frame before, so these frames bring no fresh press and
		// launch no ball.
		Frames(5, KeyCode.Return);
		Assert.Null(GameObject.Find("Ball(Clone)"));
		Player.Load("Title");
		GameObject.Find("Title").GetComponent<Titl_s>().LoadMainScene();
		Frames(1);
		Assert.Equal("MainScene", Player.scene);
	}

	[Fact]
	public void BoardIsSetUp() {
		Player.Load("MainScene");
		Frames(1);
		var empty = GameObject.Find("empty").transform;
		Assert.Equal(71, Player.objects.Count(o => o.name == "Pin(Clone)" && o.transform.parent == empty));
		Assert.Equal(new Vector3(0, 3, 0), GameObject.Find("Lid(Clone)").transform.position);
		Assert.All(Enumerable.Range(1, 5), k => Assert.Equal(0.5f, GameObject.Find("Point" + k + "(Clone)").transform.position.y));
		Assert.Equal(new Vector3(22, 0, 0), GameObject.Find("StopWall(Clone)").transform.position);
		Assert.Equal(-40, GameObject.Find("Board").transform.rotation.eulerAngles.z);
		// Frame advances Time.time after the Updates, so during the last Update the clock read one
		// deltaTime less.
		int time = (int)(Time.time - Time.deltaTime);
		Assert.Equal((time, time / 60, time % 60), (time_measure.time_return(), time_measure.time_return_m(), time_measure.time_return_s()));
	}

	[Fact]
	public void GaugeRisesShowsAndGoesBackToZero() {
		Player.Load("MainScene");
		var gauge = GameObject.Find("Gauge").GetComponent<Gauge>();
		Frames(3);
		Assert.Equal(0.03f, gauge.power, 0.0001f);
		Assert.Equal(gauge.power, GameObject.Find("Slider").GetComponent<Slider>().value);
		gauge.power = 0.995f;
		Frames(1);
		Assert.Equal(0, GameObject.Find("Slider").GetComponent<Slider>().value);
	}

	[Fact]
	public void ReturnLaunchesOneBallHarderWithMorePower() {
		float LaunchedX(float power) {
			Player.Load("MainScene");
			Player.Release();
			GameObject.Find("Gauge").GetComponent<Gauge>().power = power;
			Frames(1, KeyCode.Return);
			var ball = GameObject.Find("Ball(Clone)").transform;
			Assert.Equal((20, 13, 0), (ball.position.x, ball.position.z, ball.rotation.eulerAngles.z));
			Assert.Equal(-13, ball.position.y, 0.01f);
			Frames(10, KeyCode.Return);
			Frames(1);
			Frames(1, KeyCode.Return);
			Assert.Single(Player.objects, o => o.name == "Ball(Clone)");
			return ball.position.x;
		}
		float slow = LaunchedX(0.1f);
		Assert.Equal(1, Count("pin"));
		// A lower x means the ball travelled farther from its start at 20.
		Assert.True(LaunchedX(0.6f) < slow && slow < 20);
	}

	[Fact]
	public void OnlyAPinHitPlaysThePinSound() {
		var ball = Launch();
		Player.Touch(ball, GameObject.Find("Lid(Clone)"));
		Assert.Equal(1, Count("pin"));
		Player.Touch(ball, GameObject.Find("Pin(Clone)"));
		Assert.Equal(2, Count("pin"));
	}

	[Fact]
	public void AZoneScoresOnce() {
		var ball = Launch();
		for (int i = 0; i < 2; i++) {
			Player.Touch(ball, GameObject.Find("Point3(Clone)"));
			Frames(1);
		}
		Assert.Equal("30点", Text("Score_empty"));
		Assert.Equal(1, Count("point"));
	}

	[Fact]
	public void ClockShowsMinutesAndWrapsSeconds() {
		Player.Load("MainScene");
		// 125 s at 64 frames a second: 125 / 60 gives 2 minutes, and 125 % 60 gives 5 seconds.
		Frames(125 * 64);
		Assert.Equal("2分5秒", Text("Time_empty"));
	}

	[Fact]
	public void AllZonesClearWithTheLastTimeShown() {
		var ball = Launch(64 * 62);
		string shown = "";
		for (int k = 1; k <= 5; k++) {
			shown = Text("Time_empty");
			Player.Touch(ball, GameObject.Find("Point" + k + "(Clone)"));
			// Holding Return across these frames gives only one press, so on end2 the keyless
			// frame is what lets the next Return count.
			Frames(1, KeyCode.Return);
		}
		Assert.Equal("end2", Player.scene);
		Frames(1, KeyCode.Return);
		Assert.Equal("end2", Player.scene);
		Assert.Equal("クリアタイム  " + shown, Text("Time_empty"));
		Frames(1);
		Frames(1, KeyCode.Return);
		Assert.Equal("Title", Player.scene);
	}

	[Fact]
	public void FallingOrSpaceEndsTheGame() {
		Launch();
		Frames(64);
		Frames(64, KeyCode.Return);
		Assert.Equal("end1", Player.scene);
		Frames(1);
		Frames(2, KeyCode.Return);
		Assert.Equal("Title", Player.scene);
		Player.Load("MainScene");
		Frames(1, KeyCode.Space);
		Assert.Equal("end1", Player.scene);
	}
}
