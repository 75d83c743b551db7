using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts from an empty scene and builds the objects a scene would hold.</summary>
public abstract class SceneTest
{
	protected SceneTest() { Engine.Reset(); }

	protected static GameObject Obj(string name, params Type[] components)
	{
		GameObject go = new GameObject(name);
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	protected static T Add<T>(string name, params Type[] components) where T : Component
	{
		return Obj(name, components.Append(typeof(T)).ToArray()).GetComponent<T>();
	}

	protected static GameObject Tagged(string name, string tag, params Type[] components)
	{
		GameObject go = Obj(name, components);
		go.tag = tag;
		return go;
	}

	protected static GameObject Find(string name) { return Engine.Objects.FirstOrDefault(g => g.name == name); }

	protected static int Count(string name) { return Engine.Objects.Count(g => g.name == name); }

	protected static int Pref(string key) { return PlayerPrefs.GetInt(key); }

	// The engine loads a scene (the scene's own objects are then built by the test).
	protected static void Level(string name)
	{
		Application.LoadLevel(name);
		Engine.Frame();
	}

	// Runs frames until the condition holds; fails after max frames.
	protected static void Until(Func<bool> done, int max = 3000)
	{
		for (int i = 0; !done(); i++)
		{
			Assert.True(i < max, "condition not reached");
			Engine.Frame();
		}
	}
}
