// The start: a console program that does Unity's part. It loads the scenes, starts the scripts
// and passes them taps (click NAME), time (wait SECONDS) and mouse moves (mouse X Y WHEEL).
using System;
using System.Globalization;
using UnityEngine;

public static class Host {
	static void Main() {
		Open();
		Console.WriteLine(Status());
		// ReadLine gives null at end of input.
		for (string line; (line = Console.ReadLine()) != null; ) {
			if (!Run(line))
				Console.WriteLine("can't read: " + line);
			Console.WriteLine(Status());
		}
	}

	// The loader scene, then the level it asks for.
	public static void Open() {
		// LoadLevel clears the scene, so the loader's Start runs before any level object is made.
		new GameObject("loader").AddComponent<loadClock>().Start();
		if (Application.loadedLevelName == "flipClock")
			FlipClock();
	}

	/// <summary>
	/// All objects exist before any Start, as Unity starts scripts once the scene is loaded.
	/// </summary>
	public static void FlipClock() {
		new GameObject("mainAd").AddComponent<AdMobBanner>();
		ActivateAdMob adMob = new GameObject("adMob").AddComponent<ActivateAdMob>();
		// Clock reads objects 0..3 in order: hours tens is 0, minutes units 3.
		digitChange01 hoursTens = Digit<digitChange01>("0");
		digitChange02 hoursUnits = Digit<digitChange02>("1");
		digitChange03 minutesTens = Digit<digitChange03>("2");
		digitChange04 minutesUnits = Digit<digitChange04>("3");
		timeKeeper keeper = new GameObject("timeKeeper").AddComponent<timeKeeper>();
		GameObject camera = new GameObject("Main Camera");
		camera.transform.position = new Vector3(0, 0, -10);
		MouseOrbitZoom orbit = camera.AddComponent<MouseOrbitZoom>();
		orbit.target = new GameObject("clock").transform;
		adMob.Start();
		hoursTens.Start();
		hoursUnits.Start();
		minutesTens.Start();
		minutesUnits.Start();
		keeper.Start();
		orbit.Start();
	}

	// A digit with its sprites d0..d9 set, as the inspector would, to blank placeholders named "0".."9".
	static T Digit<T>(string name) where T : MonoBehaviour, new() {
		GameObject digit = new GameObject(name);
		digit.AddComponent<SpriteRenderer>();
		T script = digit.AddComponent<T>();
		for (int n = 0; n < 10; n++)
			typeof(T).GetField("d" + n).SetValue(script, new Sprite { name = n.ToString() });
		return script;
	}

	// Runs one input line; false, with nothing changed, where it can't be read.
	public static bool Run(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// An unknown name gives false; a found object without OnMouseDown still counts as read.
		if (words.Length == 2 && words[0] == "click" && GameObject.Find(words[1]) is GameObject tapped)
			tapped.SendMessage("OnMouseDown");
		else if (words.Length == 2 && words[0] == "wait" && Number(words[1], out float seconds) && seconds >= 0)
			Time.Pass(seconds);
		else if (words.Length == 4 && words[0] == "mouse" && Number(words[1], out float x) && Number(words[2], out float y) && Number(words[3], out float wheel)) {
			Input.SetAxis("Mouse X", x);
			Input.SetAxis("Mouse Y", y);
			Input.SetAxis("Mouse ScrollWheel", wheel);
			// One LateUpdate stands for the frame that reads these axes.
			GameObject.Find("Main Camera").SendMessage("LateUpdate");
		}
		else
			return false;
		return true;
	}

	static bool Number(string word, out float value) {
		// Invariant culture, so 0.5 reads the same on any machine.
		return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	// The clock read from the four digits' sprites, HH:MM.
	public static string Clock() {
		string digits = "";
		for (int i = 0; i < 4; i++)
			digits += GameObject.Find(i.ToString()).GetComponent<SpriteRenderer>().sprite.name;
		// Sprite names 1234 become 12:34.
		return digits.Insert(2, ":");
	}

	public static string Status() {
		Vector3 camera = GameObject.Find("Main Camera").transform.position;
		return string.Format(CultureInfo.InvariantCulture, "{0}  banner {1}  camera ({2:0.00}, {3:0.00}, {4:0.00})  screen {5}", Clock(),
			GameObject.Find("mainAd").GetComponent<AdMobBanner>().shown ? "shown" : "hidden", camera.x, camera.y, camera.z,
			Screen.sleepTimeout == SleepTimeout.NeverSleep ? "never sleeps" : "may sleep");
	}
}
