// The player's part: loads Title, then plays one command a line from standard input (see README.md).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// Reads commands from standard input, one a line, and drives the game with them until input ends.
// The first word picks the command and an optional second word repeats it. Return and Space hold
// that key for each frame, wait runs frames with no key, and button and touch act on objects. look
// lists them. After each command that ran, one status line shows the scene, every label, the
// slider and the ball.
Scenes.Register();
Player.Load("Title");
for (string line; (line = Console.ReadLine()) != null;) {
	var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0) {
		continue;
	}
	// A missing or non-numeric second word gives 1: "wait 64" runs 64 frames, while "wait" or
	// "touch Pin" runs one.
	int count = words.Length > 1 && int.TryParse(words[1], out var n) ? n : 1;
	var ball = GameObject.Find("Ball(Clone)");
	switch (words[0]) {
		case "Return":
		case "Space":
			for (int i = 0; i < count; i++) {
				Player.Frame(Enum.Parse<KeyCode>(words[0]));
			}
			// Letting go afterwards makes the next Return or Space command begin with a fresh
			// press rather than a held key.
			Player.Release();
			break;
		case "wait":
			for (int i = 0; i < count; i++) {
				Player.Frame();
			}
			break;
		case "button":
			var title = GameObject.Find("Title")?.GetComponent<Titl_s>();
			if (title == null) {
				Console.WriteLine("no Start button in " + Player.scene);
				continue;
			}
			title.LoadMainScene();
			Player.Frame();
			break;
		case "touch":
			var target = GameObject.Find(words.Length > 1 ? words[1] : "");
			if (ball == null || target == null) {
				Console.WriteLine(ball == null ? "no ball to touch with" : "nothing here is called " + string.Join(' ', words.Skip(1)));
				continue;
			}
			Player.Touch(ball, target);
			Player.Frame();
			break;
		case "look":
			Console.WriteLine(Player.objects.Count(o => o.name == "Pin(Clone)") + " x Pin(Clone)");
			foreach (var o in Player.objects.Where(o => o.name != "Pin(Clone)")) {
				Console.WriteLine(o.name + " " + Show(o.transform.position) + " tilt " + o.transform.rotation.eulerAngles.z);
			}
			break;
		default:
			Console.WriteLine("unknown command " + words[0] + ": Return N, Space N, wait N, button, touch NAME, look");
			continue;
	}
	var status = Player.objects.Select(o => o.GetComponent<Text>()?.text).Where(t => t != null).Prepend("[" + Player.scene + "]").ToList();
	var slider = GameObject.Find("Slider")?.GetComponent<Slider>();
	if (slider != null) {
		status.Add("slider " + slider.value.ToString("0.00"));
	}
	if (GameObject.Find("Ball(Clone)") is GameObject shown) {
		status.Add("ball " + Show(shown.transform.position));
	}
	Console.WriteLine(string.Join("  ", status));
}

static string Show(Vector3 p) => $"({p.x:0.##}, {p.y:0.##}, {p.z:0.##})";
