// The start: Unity can't run here, so this console program does the engine's part for the scripts
// in src/. It builds a scene's objects and starts them, then runs one frame for each typed line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using com.unity.game;

public static class Player {
	public static string scene;
	public static readonly List<GameObject> objects = new List<GameObject> ();
	const string prefsFile = "player.prefs";

	public static void Main (string[] args) {
		if (File.Exists (prefsFile)) {
			foreach (string line in File.ReadAllLines (prefsFile)) {
				string[] pair = line.Split ('=');
				PlayerPrefs.SetInt (pair[0], int.Parse (pair[1]));
			}
		}
		loadScene (args.Length > 0 ? args[0] : "menu");
		printScene ();
		string typed;
		while ((typed = Console.ReadLine ()) != null && frame (typed)) {}
		File.WriteAllLines (prefsFile, PlayerPrefs.values.Select (pair => pair.Key + "=" + pair.Value));
	}

	static GameObject add (string name) {
		GameObject gameObject = new GameObject (name);
		objects.Add (gameObject);
		return gameObject;
	}

	/// <summary>
	/// Builds the objects that the scene holds, then calls Start on them. "menu" is this Player's
	/// name for the game's first scene, which the code never names.
	/// </summary>
	public static void loadScene (string name) {
		scene = name;
		objects.Clear ();
		switch (name) {
		case "menu":
			GameObject btnSound = add ("btnSound");
			btnSound.AddComponent<Image> ().sprite = new Sprite { name = "SoundOn" };
			GameObject music = add ("StartGame");
			music.AddComponent<AudioSource> ().Play ();
			StartGame startGame = music.AddComponent<StartGame> ();
			startGame.btnSound = btnSound.AddComponent<Button> ();
			startGame.SoundOn = btnSound.GetComponent<Image> ().sprite;
			startGame.SoundOff = new Sprite { name = "SoundOff" };
			break;
		case "SelectLevel":
			for (int level = 1; level <= 11; level++) {
				GameObject button = add ("level" + level);
				button.AddComponent<Image> ().sprite = new Sprite { name = "Lock" };
				LevelSection levelSection = button.AddComponent<LevelSection> ();
				levelSection.level = level;
				levelSection.unLock = new Sprite { name = "unLock" };
			}
			break;
		case "demo":
			add ("DemoScript").AddComponent<DemoScript> ();
			break;
		case "game":
			GamePlay gamePlay = add ("GamePlay").AddComponent<GamePlay> ();
			gamePlay.loadingTH2 = add ("loadingTH2");
			gamePlay.loadingTH3 = add ("loadingTH3");
			gamePlay.loadingTH2.SetActive (false);
			gamePlay.loadingTH3.SetActive (false);
			break;
		default:
			Console.WriteLine ("Scene " + name + " is outside this project: nothing to click.");
			break;
		}
		foreach (GameObject gameObject in objects) {
			gameObject.SendMessage ("Start");
		}
	}

	/// <summary>
	/// Runs one frame: the ad answers to earlier frames' calls, the typed line (a handler with the
	/// number of its object, as VaoGame 3, or Escape), Update, then the level asked for. Returns
	/// false once the app has quit.
	/// </summary>
	public static bool frame (string typed) {
		Interstitial.deliverPending ();
		string[] words = typed.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		List<GameObject> scripts = objects.Where (gameObject => gameObject.GetComponent<MonoBehaviour> () != null).ToList ();
		if (words.Length == 1 && words[0] == "Escape") {
			Input.keyDown = KeyCode.Escape;
		} else if (words.Length > 0 && !click (scripts, words)) {
			Console.WriteLine ("No button " + typed + " in scene " + scene + ".");
		}
		foreach (GameObject gameObject in scripts) {
			gameObject.SendMessage ("Update");
		}
		Input.keyDown = KeyCode.None;
		if (Application.urlOpened != null) {
			Console.WriteLine ("Opened URL \"" + Application.urlOpened + "\"");
			Application.urlOpened = null;
		}
		if (Application.quitAsked) {
			Console.WriteLine ("Quit.");
			return false;
		}
		if (Application.levelAsked != null) {
			string level = Application.levelAsked;
			Application.levelAsked = null;
			loadScene (level);
		}
		printScene ();
		return true;
	}

	static bool click (List<GameObject> scripts, string[] words) {
		int number = 1;
		return (words.Length == 1 || words.Length == 2 && int.TryParse (words[1], out number))
			&& number >= 1 && number <= scripts.Count && scripts[number - 1].SendMessage (words[0]);
	}

	static void printScene () {
		Console.WriteLine ("[" + scene + "] " + string.Join (", ", objects.Select (describe)));
	}

	static string describe (GameObject gameObject) {
		Image image = gameObject.GetComponent<Image> ();
		AudioSource music = gameObject.GetComponent<AudioSource> ();
		return gameObject.name + (gameObject.activeSelf ? "" : " hidden") + (image == null ? "" : " " + image.sprite.name)
			+ (music == null ? "" : music.isPlaying ? " music on" : " music off");
	}
}
