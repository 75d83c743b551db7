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

	protected static GameObject[] Children(Transform parent) { return Engine.Objects.Where(g => g.transform.parent == parent).ToArray(); }

	protected static int Count(string name) { return Engine.Objects.Count(g => g.name == name); }

	protected static int Pref(string key) { return PlayerPrefs.GetInt(key); }

	// The engine loads a scene (the scene's own objects are then built by the test).
	protected static void Level(string name)
	{
		Application.LoadLevel(name);
		Engine.Frame();
	}

	protected GameObject player;
	protected monster creature;

	// Slot 1 with a saved creature and new-save stats, and the scene's "0_Monster" with its bars.
	protected void Slot(int stage, int creatureType = 0, int level = 1, int evolution = 0)
	{
		PlayerPrefs.SetInt("datanumber", 1);
		PlayerPrefs.SetInt("stage_1", stage);
		PlayerPrefs.SetInt("monster_1", creatureType);
		PlayerPrefs.SetInt("level_1", level);
		PlayerPrefs.SetInt("evolution_1", evolution);
		PlayerPrefs.SetInt("accumulatepoint_1", 1);
		foreach (string stat in new[] { "str_1", "dex_1", "int_1", "con_1", "soul_1" }) PlayerPrefs.SetInt(stat, 4);
	}

	protected void Player(int stage, int creatureType = 0, int level = 1, int evolution = 0)
	{
		Slot(stage, creatureType, level, evolution);
		Tagged("enermydmg", "enermydmg");
		player = Tagged("0_Monster", "monster", typeof(BoxCollider2D), typeof(AudioSource), typeof(monsterpos), typeof(monster));
		creature = player.GetComponent<monster>();
		creature._monster = player.transform;
		creature._monsterrot = Obj("monsterrot").transform;
		creature._monsterdmg = Obj("monsterdmg").transform;
		creature.Hpbar = Obj("Hpbar");
		creature.Mpbar = Obj("Mpbar");
		creature.Expbar = Obj("Expbar");
		creature.Energybar = Obj("Energybar");
	}

	// The level manager tagged "GM_ingame" with its holders.
	protected static GM_ingame Manager(GameObject player)
	{
		GM_ingame gm = Tagged("GM_ingame", "GM_ingame", typeof(GM_ingame)).GetComponent<GM_ingame>();
		gm._enermy = Obj("_enermy").transform;
		gm._boss = Obj("_boss").transform;
		gm._ui = Obj("_ui").transform;
		gm._monster = player.transform;
		gm._monsterpos = player;
		gm._mapevent = Obj("5_Mapevent");
		return gm;
	}

	// An enemy of the stage as the waves spawn it.
	protected static GameObject Enemy(string name, float x = 1, float y = 1)
	{
		GameObject prefab = Engine.Prefab("Prefabs/enermy/" + name, typeof(BoxCollider2D), typeof(enermy));
		GameObject e = (GameObject)UnityEngine.Object.Instantiate(prefab, new Vector3(x, y, -1), Quaternion.identity);
		Engine.Frame();
		return e;
	}

	// The engine's assets for stage 1's eight enemies.
	protected static void Stage1Enemies()
	{
		foreach (string name in new[] { "moss", "bug", "worm", "amoeba", "spider", "centipede", "frog", "plant" })
			Engine.Prefab("Prefabs/enermy/stage_1/" + name, typeof(BoxCollider2D), typeof(enermy));
	}

	// A prefab with the engine parts, the script and its animators joined as the prefab holds them.
	protected static GameObject Asset(string path, Type script, string tag = "Untagged")
	{
		GameObject prefab = Engine.Prefab(path, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(AudioSource), typeof(Animator));
		Component c = prefab.AddComponent(script);
		foreach (System.Reflection.FieldInfo f in script.GetFields())
			if (f.FieldType == typeof(Animator)) f.SetValue(c, prefab.GetComponent<Animator>());
		prefab.tag = tag;
		return prefab;
	}

	protected static int Dmg(GameObject g) { return g ? (int)((dynamic)g.GetComponent<MonoBehaviour>()).Dmg : 0; }

	// The creature touched by hit loses hit's damage, which is above 0.
	protected void Hurts(GameObject hit)
	{
		int hp = creature.Hp, dmg = Dmg(hit);
		Assert.True(dmg > 0);
		Engine.Touch(player, hit);
		Assert.Equal(hp - dmg, creature.Hp);
	}

	protected static void Tokens()
	{
		for (int i = 0; i < 8; i++) Engine.Prefab("Prefabs/effect/exp_" + i, typeof(SpriteRenderer), typeof(uidie));
		for (int i = 0; i < 5; i++) Engine.Prefab("Prefabs/effect/energy_" + i, typeof(SpriteRenderer), typeof(uidie));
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
