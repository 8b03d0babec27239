// Plays Unity's part: builds the level as the scene would, sets the bus and the level as the
// menus would, then gives the bus each thing it meets and runs a frame after each.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Fewer than two arguments print only the usage line; otherwise Run's lines are printed as they
// are produced.
if (args.Length < 2)
	Console.WriteLine("usage: BUS LEVEL [THING | -THING]...; a THING is " + string.Join(" ", Level.things));
else
	foreach (var line in Level.Run(args))
		Console.WriteLine(line);

public static class Level
{
	/// <summary>
	/// Each name is also the tag and the collider key of its object. State takes index 8 onward,
	/// lambor to lambor2, as the cars, so this order must match the cars Build sets up.
	/// </summary>
	public static string[] things = { "warning", "winner", "ground", "parkref", "switch", "wall", "cone", "water", "lambor", "porche", "prado", "bluecar", "lambor2" };
	static List<GameObject> hidden = new List<GameObject>();
	static Dictionary<string, Collider> colliders = new Dictionary<string, Collider>();
	static GameObject bus;

	/// <summary>
	/// As an iterator it runs only while enumerated. It yields a start line, then for each word
	/// either one unknown line or two lines: one right after the message and one after the next
	/// frame.
	/// </summary>
	public static IEnumerable<string> Run (string[] args) {
		// int.TryParse leaves 0 for a non-number, and nothing here checks the range.
		int.TryParse(args[0], out playerselectionscript.bus);
		int.TryParse(args[1], out GameDialogs.count);
		Build();
		// This first frame runs Start on each enabled script of an active object, so the start
		// line already shows its effect.
		Engine.Frame();
		yield return "start: " + State();
		foreach (var word in args.Skip(2)) {
			Collider thing;
			if (!colliders.TryGetValue(word.TrimStart('-'), out thing)) {
				yield return "unknown: " + word;
				continue;
			}
			// Only warning and winner without a dash are sent as triggers. Any other word,
			// including a dashed warning or winner, is sent as a collision, and as an exit when
			// dashed.
			if (word == "warning" || word == "winner")
				bus.SendMessage("OnTriggerEnter", thing);
			else
				bus.SendMessage(word.StartsWith("-") ? "OnCollisionExit" : "OnCollisionEnter", new Collision { collider = thing });
			yield return word + ": " + State();
			Engine.Frame();
			yield return "frame: " + State();
		}
	}

	/// <summary>
	/// Statics outlive a Run, so the objects, coroutines, time scale and both lookups are cleared
	/// before the level is built again.
	/// </summary>
	static void Build () {
		Engine.Reset();
		hidden.Clear();
		colliders.Clear();
		var camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		var dialogs = camera.AddComponent<GameDialogs>();
		dialogs.successPanel = Hidden("Dia_Success");
		dialogs.winPanel = Hidden("Dia_Win");
		dialogs.winPanel2 = Hidden("Dia_Win_2");
		dialogs.winPanel3 = Hidden("Dia_Win_3");
		dialogs.winPanel4 = Hidden("Dia_Win_4");
		// The loss panel carries the name Dia_Win_5, after the method that shows it.
		dialogs.lossPanel = Hidden("Dia_Win_5");
		var selection = new GameObject("Bus Selection").AddComponent<busselection>();
		selection.blueR = Hidden("blueR");
		selection.RedR = Hidden("RedR");
		selection.WhiteR = Hidden("WhiteR");
		selection.GreenR = Hidden("GreenR");
		selection.a = Hidden("a");
		selection.b = Hidden("b");
		selection.c = Hidden("c");
		selection.d = Hidden("d");
		bus = new GameObject("bus");
		bus.AddComponent<AudioSource>().clip = new AudioClip { name = "crash" };
		bus.AddComponent<Rigidbody>();
		var detector = bus.AddComponent<collisiondetector>();
		detector.controls = Hidden("controls");
		detector.playerLife = new[] { new GameObject("life"), new GameObject("life"), new GameObject("life") };
		detector.lifeCount = 3;
		detector.failSound = new AudioClip { name = "fail" };
		foreach (var name in things) {
			var thing = new GameObject(name) { tag = name };
			colliders[name] = thing.AddComponent<Collider>();
		}
		// At speed 10 and 0.02 s a frame, an enabled car moves 0.2 along z in each frame.
		Car<TrafficWinner>("lambor");
		Car<TrafficWinner1>("porche");
		Car<TrafficWinner2>("prado");
		Car<TrafficWinner3>("bluecar");
		Car<TrafficWinner4>("lambor2");
	}

	static void Car<T> (string tag) where T : TrafficWinner, new() {
		colliders[tag].gameObject.AddComponent<T>().speed = 10;
	}

	/// <summary>
	/// Each panel starts inactive and is recorded, so State can report it once something activates
	/// it.
	/// </summary>
	static GameObject Hidden (string name) {
		var shown = new GameObject(name);
		shown.SetActive(false);
		hidden.Add(shown);
		return shown;
	}

	/// <summary>
	/// Sections are joined by " | ", which the tests match on. A car's z prints with at most two
	/// decimals, so 0.2 prints as 0.2 and 0 as 0.
	/// </summary>
	static string State () {
		return "shown: " + string.Join(" ", hidden.Where(g => g.activeSelf).Select(g => g.name))
			+ " | lives: " + bus.GetComponent<collisiondetector>().playerLife.Count(g => g.activeSelf)
			+ " | cars: " + string.Join(", ", things.Skip(8).Select(tag => colliders[tag].GetComponent<TrafficWinner>()).Select(car => car.tag + (car.enabled ? " on " : " off ") + car.transform.position.z.ToString("0.##")))
			+ " | sounds: " + string.Join(" ", bus.GetComponent<AudioSource>().played)
			+ " | kinematic: " + bus.GetComponent<Rigidbody>().isKinematic
			+ " | timeScale: " + Time.timeScale;
	}
}
