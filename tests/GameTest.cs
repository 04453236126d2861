using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one shared state: tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene, as a fresh install.</summary>
public abstract class GameTest
{
	protected GameTest ()
	{
		Engine.Reset ();
		Pause.pause = false;
		GameManager.Boost = ClickEvents.Boost = false;
	}

	protected static GameObject Make (string name, GameObject parent = null)
	{
		GameObject made = new GameObject (name);
		if (parent != null)
			made.transform.parent = parent.transform;
		return made;
	}

	protected static T Add<T> (string name = "Object", GameObject parent = null) where T : Component, new()
	{
		return Make (name, parent).AddComponent<T> ();
	}

	protected static Text Label (GameObject parent = null)
	{
		return Add<Text> ("Label", parent);
	}

	/// <summary>Inactive objects, as buttons and panels that a script shows.</summary>
	protected static GameObject[] Hidden (int count, GameObject parent = null)
	{
		GameObject[] made = new GameObject[count];
		for (int i = 0; i < count; i++) {
			made [i] = Make ("Item " + i, parent);
			made [i].SetActive (false);
		}
		return made;
	}

	protected static GameObject Box (string name, Vector3 position, string tag = "Untagged", bool trigger = false, bool body = false)
	{
		GameObject made = Make (name);
		made.tag = tag;
		made.transform.position = position;
		made.AddComponent<Collider> ().isTrigger = trigger;
		if (body)
			made.AddComponent<Rigidbody> ();
		return made;
	}

	protected static GameObject Prefab (string name, string tag = "Untagged")
	{
		GameObject made = Make (name);
		made.tag = tag;
		Engine.Prefab (made);
		return made;
	}
}
