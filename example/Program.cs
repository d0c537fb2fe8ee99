/*
 * Runs the game's scripts without Unity and prints what changes. It builds the objects each scene
 * would hold, advances time with Engine.Frame, and calls click, drag and trigger handlers directly
 * through SendMessage. A script added to an object gets Awake and Start only on the next
 * Engine.Frame, so each part runs a frame before it looks for what those methods spawn. Globals
 * and MusicGlobal are static and carry over from part to part.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

//Plays the engine's part: builds what the scenes would hold, runs frames, and sends the clicks, drags and trigger
static class Program
{
	static void Main()
	{
		//the menu: the buttons, each clicked twice
		new GameObject("Menu").AddComponent<SpawnButtons>();
		// One frame wakes and starts the SpawnButtons script, so the buttons can be looked up only
		// after it.
		Engine.Frame(0.025f);
		Console.WriteLine("menu shows " + Buttons());
		// The order matters: GameTests asserts that an Off button is absent until its On button is
		// clicked, and Find returns null for a button that is not in the scene.
		foreach (string button in new[] { "MusicOn(Clone)", "MusicOff(Clone)", "SoundOn(Clone)", "SoundOff(Clone)" })
		{
			GameObject.Find(button).SendMessage("OnMouseDown");
			Console.WriteLine("clicked {0}: musicon {1}, soundfxon {2}, shows {3}", button, MusicGlobal.musicon, MusicGlobal.soundfxon, Buttons());
		}

		//a level: the background scrolls into the time-out
		GameObject background = new GameObject("Background");
		background.AddComponent<MoveTime>();
		GameObject timeout = new GameObject("TimeOut");
		timeout.tag = "TimeOut";
		timeout.transform.position = new Vector3(-400, 0, 0);
		// At the start speed of 100, GameTests expects -80 after 0.5 s, which is 4 units a 0.025 s
		// frame, so reaching -400 takes about 100 frames.
		while (background.transform.position.x > timeout.transform.position.x)
			Engine.Frame(0.025f);
		// No physics runs here, so the trigger is sent by hand; the collider reads its tag,
		// TimeOut, from its object.
		background.SendMessage("OnTriggerEnter", timeout.AddComponent<Collider>());
		Console.WriteLine("background reached the time-out at {0}: levelpassed {1}", Position(background), Globals.levelpassed);

		//the plane is touched
		GameObject plane = new GameObject("Plane");
		plane.transform.position = new Vector3(120, 80, 0);
		plane.AddComponent<TouchPlane>();
		plane.SendMessage("OnMouseDown");
		GameObject crash = GameObject.Find("PlaneCrash(Clone)");
		Console.WriteLine("plane touched: {0} at {1}, plane gone: {2}", crash.name, Position(crash), GameObject.Find("Plane") == null);

		//an object is dragged with the mouse
		new GameObject("Main Camera").AddComponent<Camera>();
		GameObject thing = new GameObject("Thing");
		thing.transform.position = new Vector3(10, 10, 0);
		thing.AddComponent<ad>();
		Input.mousePosition = new Vector3(12, 9, 0);
		thing.SendMessage("OnMouseDown");
		Input.mousePosition = new Vector3(52, 39, 0);
		thing.SendMessage("OnMouseDrag");
		Console.WriteLine("dragged from (10, 10, 0) by (40, 30): at {0}, cursor shown while held: {1}", Position(thing), Screen.showCursor);
		thing.SendMessage("OnMouseUp");
		Console.WriteLine("released: cursor shown: " + Screen.showCursor);

		//the win and lose sounds, each on a delay
		List<AudioSource> waiting = new List<AudioSource> { Sound<L2WinSound>(), Sound<L2loseSound>(), Sound<L9loseSound>() };
		// Thirteen frames of 0.1 s: the first runs each script's Start, and a sound is printed
		// once, at the first frame it is playing.
		for (int frame = 0; frame <= 12; frame++)
		{
			Engine.Frame(0.1f);
			foreach (AudioSource sound in waiting.ToArray())
				if (sound.isPlaying)
				{
					waiting.Remove(sound);
					Console.WriteLine("{0} played in the frame {1:0.0} s after it started", sound.gameObject.name, frame * 0.1f);
				}
		}

		//the score screen after three passed levels, as each winning level would leave it
		for (int round = 1; round <= 3; round++)
		{
			Globals.levelpassed = 1;
			WorkScores scores = ScoreScreen();
			// Runs until no object named Scores is left, as when Application.LoadLevel empties the
			// scene; frame % 40 == 1 prints once every 40 frames of 0.025 s, that is, once a
			// second.
			for (int frame = 1; GameObject.Find("Scores") != null; frame++)
			{
				Engine.Frame(0.025f);
				if (frame % 40 == 1)
					Console.WriteLine("score screen {0}: rank {1}, level score {2}, bonus {3}, total {4}, speed {5}", round, scores.RankTextgui.text, scores.levelscoregui.text, scores.bonusscoregui.text, Globals.totalscore, Globals.speed);
			}
			Console.WriteLine("level {0} loaded", Application.loadedLevel);
		}
	}

	static string Buttons()
	{
		string shown = "";
		foreach (string button in new[] { "MusicOn(Clone)", "MusicOff(Clone)", "SoundOn(Clone)", "SoundOff(Clone)" })
			if (GameObject.Find(button) != null)
				shown += button + " ";
		return shown.Trim();
	}

	static string Position(GameObject thing)
	{
		Vector3 position = thing.transform.position;
		return string.Format("({0}, {1}, {2})", position.x, position.y, position.z);
	}

	/// <summary>
	/// The script goes on first and the AudioSource second, and both are there before the next
	/// frame runs the script's Awake and Start.
	/// </summary>
	static AudioSource Sound<T>() where T : MonoBehaviour
	{
		GameObject sound = new GameObject(typeof(T).Name);
		sound.AddComponent<T>();
		return sound.AddComponent<AudioSource>();
	}

	//the score screen as the scene wires it: text meshes, the rank animator and the three badges
	static WorkScores ScoreScreen()
	{
		// Each text mesh gets its own object, and every field is set before the next frame, which
		// runs WorkScores' Awake and Start.
		WorkScores scores = new GameObject("Scores").AddComponent<WorkScores>();
		scores.RanksAnimSet = new GameObject("Rank").AddComponent<tk2dSpriteAnimator>();
		scores.RankTextgui = new GameObject("RankText").AddComponent<tk2dTextMesh>();
		scores.levelscoregui = new GameObject("LevelScore").AddComponent<tk2dTextMesh>();
		scores.bonusscoregui = new GameObject("BonusScore").AddComponent<tk2dTextMesh>();
		scores.totalscoregui = new GameObject("TotalScore").AddComponent<tk2dTextMesh>();
		scores.leveltextPgui = new GameObject("LevelPassedText").AddComponent<tk2dTextMesh>();
		scores.leveltextFgui = new GameObject("LevelFailedText").AddComponent<tk2dTextMesh>();
		for (int badge = 1; badge <= 3; badge++)
			new GameObject("Badge" + badge);
		return scores;
	}
}
