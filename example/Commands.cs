/*
 * Turns each typed line into engine input: the first word picks an action, which changes pointer,
 * button, key, platform, preferences or objects through Host and then runs the frames the action
 * needs, so the scripts' Update sees it. Start must run before any line: it resets Host, picks the
 * bus shop, installs Scenes.Build as scene builder, and loads and steps scene 0. Targets are found
 * by name, and pressed ones are turned into screen points by the UI camera that the last built
 * scene left in Scenes.ui.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The typed commands of the example, one a line: each sets what a player would do and runs the
/// frames it takes.
/// </summary>
public static class Commands {

	// Starts the player: scene builders in place, scene 0 loaded and its scripts started.
	public static void Start () {
		Host.Reset();
		Scenes.gunShop = false;
		Host.sceneBuilder = Scenes.Build;
		Host.LoadLevel(0);
		Host.Frame();
	}

	// Runs one command; false once it was quit.
	public static bool Run (string line) {
		string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return true;
		// Everything after the command word, inner spaces kept, so names may hold spaces: "hold
		// Play Button" gives "Play Button".
		string rest = line.Trim().Substring(words[0].Length).Trim();
		switch (words[0]) {
		case "scene":
			Application.LoadLevel(int.Parse(words[1]));
			// The load only happens at the end of a frame, so a second frame is needed before the
			// new scene's scripts run.
			Frames(2);
			break;
		case "shop":
			// Any word but gun picks the bus shop, and the choice only applies at the next build
			// of scene 1.
			Scenes.gunShop = rest == "gun";
			break;
		case "platform":
			Host.SetPlatform((RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), rest));
			break;
		case "click":
			// Press, then release on the next frame; an unknown name runs no frame at all.
			if (Press(rest)) {
				Host.SetButton(false);
				Host.Frame();
			}
			break;
		case "hold":
			// The button stays down after this frame, so later point commands drag until release.
			Press(rest);
			break;
		case "point":
			Host.SetPointer(new Vector3(Number(words[1]), Number(words[2]), 0));
			Host.Frame();
			break;
		case "release":
			Host.SetButton(false);
			Host.Frame();
			break;
		case "key":
			Host.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), rest));
			Host.Frame();
			break;
		case "wait":
			// Seconds to frames: wait 0.5 at a frame time of 0.02 runs 25 frames, with halves
			// rounded to even.
			Frames((int)Math.Round(Number(words[1]) / Host.FrameTime));
			break;
		case "move":
			// The name is every word between the command and the last three numbers: "move Bus 1 0
			// 0 5" puts "Bus 1" at (0, 0, 5). No frame runs, so the next command's frames see the
			// new position.
			GameObject moved = Found(string.Join(" ", words, 1, words.Length - 4));
			if (moved)
				moved.transform.position = new Vector3(Number(words[words.Length - 3]), Number(words[words.Length - 2]), Number(words[words.Length - 1]));
			break;
		case "pref":
			Pref(words);
			break;
		case "show":
			Show(rest);
			break;
		case "quit":
			Host.Quit();
			return false;
		default:
			Debug.Log("unknown command: " + line);
			break;
		}
		return true;
	}

	static float Number (string word) {
		// Invariant culture, so "0.5" parses the same on any machine locale.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static void Frames (int count) {
		for (int i = 0; i < count; i++)
			Host.Frame();
	}

	static GameObject Found (string name) {
		GameObject g = Host.FindAny(name);
		if (!g)
			Debug.Log("no object " + name);
		return g;
	}

	// Puts the pointer over the active object as the scene's UI camera sees it, pressed.
	static bool Press (string name) {
		// Only active objects are found here, so buttons under a hidden dialog cannot be pressed
		// until it shows.
		GameObject g = GameObject.Find(name);
		if (!g) {
			Debug.Log("no active object " + name);
			return false;
		}
		Host.SetPointer(Scenes.ui.WorldToScreenPoint(g.transform.position));
		Host.SetButton(true);
		Host.Frame();
		return true;
	}

	static void Pref (string[] words) {
		if (words.Length > 2) {
			PlayerPrefs.SetInt(words[1], int.Parse(words[2]));
			return;
		}
		// A stored string wins over an int; with neither, 0 is shown. Setting always stores an
		// int.
		string text = PlayerPrefs.GetString(words[1]);
		Debug.Log(words[1] + " = " + (text != "" ? text : PlayerPrefs.GetInt(words[1]).ToString()));
	}

	static void Show (string name) {
		GameObject g = Found(name);
		if (!g)
			return;
		List<string> parts = new List<string> { name + ": active " + g.activeInHierarchy, "position " + g.transform.position, "rotation " + g.transform.rotation.eulerAngles };
		foreach (Component c in g.GetComponents<Component>()) {
			if (c is TextMesh)
				parts.Add("text \"" + ((TextMesh)c).text + "\"");
			if (c is SpriteRenderer)
				parts.Add("sprite " + ((SpriteRenderer)c).sprite);
			// A SpriteRenderer is also a Renderer, so one component can add both a sprite and a
			// texture part.
			if (c is Renderer && ((Renderer)c).material.mainTexture)
				parts.Add("texture " + ((Renderer)c).material.mainTexture);
			if (c is Camera)
				parts.Add("camera enabled " + ((Camera)c).enabled);
			if (c is GUITexture)
				parts.Add("pixelInset " + ((GUITexture)c).pixelInset);
			if (c is WheelCollider) {
				WheelCollider w = (WheelCollider)c;
				parts.Add(string.Format("motorTorque {0} brakeTorque {1} steerAngle {2:0.##} rpm {3:0.#}", w.motorTorque, w.brakeTorque, w.steerAngle, w.rpm));
			}
			if (c is CarController)
				parts.Add(string.Format("steer {0:0.##}", ((CarController)c).steer));
			if (c is Rigidbody)
				parts.Add("rigidbody kinematic " + ((Rigidbody)c).isKinematic + " centerOfMass " + ((Rigidbody)c).centerOfMass);
			if (c is Animation)
				foreach (AnimationState s in (Animation)c)
					parts.Add("animation " + s.name + (s.enabled ? " playing" : " stopped"));
			if (c is Animator)
				parts.Add("animator MoveToRun " + ((Animator)c).GetBool("MoveToRun") + " MoveToIdle " + ((Animator)c).GetBool("MoveToIdle"));
			if (c is AudioSource)
				parts.Add(string.Format("audio pitch {0:0.##} playing {1} enabled {2}", ((AudioSource)c).pitch, ((AudioSource)c).isPlaying, ((AudioSource)c).enabled));
		}
		Debug.Log(string.Join(", ", parts));
	}
}
