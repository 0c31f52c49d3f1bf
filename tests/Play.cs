using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game through the example's commands, from scene 0, and fails any test in which a
/// script threw.
/// </summary>
public abstract class Play : IDisposable {

	protected readonly List<string> log = new List<string>();

	protected Play () {
		Commands.Start();
		Host.log = log.Add;
	}

	public void Dispose () {
		Assert.DoesNotContain(log, line => line.StartsWith("[error]"));
	}

	protected static void Run (params string[] lines) {
		foreach (string line in lines)
			Commands.Run(line);
	}

	protected static GameObject Obj (string name) {
		return Host.FindAny(name);
	}

	protected static bool Active (string name) {
		return Obj(name).activeInHierarchy;
	}

	protected static WheelCollider Wheel (string name) {
		return Obj(name).GetComponent<WheelCollider>();
	}

	protected static string Text (string name) {
		return Obj(name).GetComponent<TextMesh>().text;
	}

	// Through the shop with the free bus, then straight to the level's scene.
	protected static void Level (int scene) {
		Run("scene 1", "click Select", "scene " + scene);
	}

	// The help dialog comes at 4 s and holds time until tapped.
	protected static void PastHelp () {
		Run("wait 4", "click help");
	}

	protected static void CompleteLevel () {
		PastHelp();
		Run("move Bus1 40 0 0", "wait 1.6", "move Bus1 -40 0 0", "wait 1.6", "move Bus1 0 0 40", "wait 3.6");
	}
}
