// The editor's part: the prefabs and scenes that the scripts in src/ expect, registered with the player.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Registers the prefabs that scripts load by name and a builder for each scene; Player runs a
/// builder each time it loads that scene.
/// </summary>
public static class Scenes {
	public static void Register() {
		Player.Prefab("Pin").AddComponent<Collider>();
		Player.Prefab("power");
		Player.Prefab("Lid");
		Player.Prefab("StopWall");
		for (int k = 1; k <= 5; k++) {
			var zone = Player.Prefab("Point" + k);
			zone.AddComponent<Point1_s>();
			// A trigger collider makes Player.Touch send OnTriggerEnter, not OnCollisionEnter, to
			// the ball's and the zone's scripts.
			zone.AddComponent<Collider>().isTrigger = true;
		}
		var ball = Player.Prefab("Ball");
		ball.AddComponent<Rigidbody>();
		ball.AddComponent<Collider>();
		// The Rigidbody lets each frame pull the ball down; the clip's name is what the stub's
		// PlayOneShot prints, as "♪ pin".
		ball.AddComponent<Ball_s>().Pin_sound = new AudioClip { name = "pin" };

		Player.Scene("Title", () => new GameObject("Title").AddComponent<Titl_s>());
		Player.Scene("MainScene", () => {
			var board = new GameObject("Board").AddComponent<Board>();
			board.gameObject.AddComponent<AudioSource>();
			board.Point_sound = new AudioClip { name = "point" };
			board.empty = new GameObject("empty");
			board.Score_empty = Label("Score_empty");
			board.Time_empty = Label("Time_empty");
			new GameObject("Gauge").AddComponent<Gauge>();
			new GameObject("Slider").AddComponent<Slider>();
			new GameObject("time_measure").AddComponent<time_measure>();
		});
		Player.Scene("end1", () => new GameObject("EndScene").AddComponent<EndScene>());
		Player.Scene("end2", () => new GameObject("Gametime").AddComponent<Gametime>().Time_empty = Label("Time_empty"));
	}

	/// <summary>
	/// Scripts write scores and times into this Text, and the status line and the tests read it
	/// back.
	/// </summary>
	static GameObject Label(string name) {
		var label = new GameObject(name);
		label.AddComponent<Text>();
		return label;
	}
}
