using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is one static world: the tests take turns in it.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class EngineTest {
	protected EngineTest () { Engine.Reset (); }

	// Registers a scene made by code and loads it, as the host does.
	protected static void Scene (string name, Action build) {
		Engine.AddScene (name, build);
		Application.LoadLevel (name);
	}

	protected static GameObject Go (string name, string tag = "Untagged") { return new GameObject (name) { tag = tag }; }

	protected static GameObject Hidden (string name) {
		var g = Go (name);
		g.SetActive (false);
		return g;
	}

	protected static GameObject[] Clones (string tag) {
		return GameObject.FindGameObjectsWithTag (tag).Where (g => g.name.EndsWith ("(Clone)")).ToArray ();
	}

	protected static void AssertRotation (Quaternion expected, Quaternion actual) {
		Assert.Equal (new[] { expected.x, expected.y, expected.z, expected.w }, new[] { actual.x, actual.y, actual.z, actual.w },
			(a, b) => Math.Abs (a - b) < 1e-4f);
	}
}
