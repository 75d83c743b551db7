// The start: does the engine's part (scenes, assets, taps, contacts, frames) to play a new game
// through the game's own scripts, and prints what they saved.
using System;
using System.Linq;
using UnityEngine;

Engine.Reset(7);

// 2_select_file: tap save slot 1; the scene's own button goes on to 4_select_monster.
selectdata slot = new GameObject("data_1").AddComponent<selectdata>();
slot.select = new GameObject("select");
slot.transform.localPosition = new Vector3(0, 1, 0);
Engine.Frame();
Engine.Tap(slot.gameObject);
Application.LoadLevel("4_select_monster");
Engine.Frame();

// 4_select_monster: tap the slime, then the start button once it has grown.
Animator slime = new GameObject("slime").AddComponent<Animator>();
Animator bat = new GameObject("bat").AddComponent<Animator>();
Animator ghost = new GameObject("ghost").AddComponent<Animator>();
GameObject pick = new GameObject("selectslime");
pick.AddComponent<BoxCollider2D>().isTrigger = true;
selectslime slimebutton = pick.AddComponent<selectslime>();
slimebutton._animslime = slime; slimebutton._animbat = bat; slimebutton._animghost = ghost;
GM_select select = new GameObject("GM_select").AddComponent<GM_select>();
GameObject startbutton = new GameObject("gamestart");
startbutton.AddComponent<SpriteRenderer>();
gamestart start = startbutton.AddComponent<gamestart>();
start._anislime = select._anislime = slime;
start._anibat = select._anibat = bat;
start._anighost = select._anighost = ghost;
Engine.Frame();
Engine.Tap(pick);
Engine.Frame(45);
Engine.Tap(startbutton);
int d = PlayerPrefs.GetInt("datanumber");
Console.WriteLine("level loaded: " + Application.loadedLevelName + " (slot " + d + ", creature " + PlayerPrefs.GetInt("monster_" + d) + ", stage " + PlayerPrefs.GetInt("stage_" + d) + ")");

// 5_story: the skip button.
GameObject skip = new GameObject("GM_story");
skip.AddComponent<GM_story>();
Engine.Tap(skip);
Console.WriteLine("level loaded: " + Application.loadedLevelName);

// 6_ingame, stage 1: the engine's assets (enemies, reward tokens) and the scene's objects.
foreach (string name in new[] { "moss", "bug", "worm", "amoeba", "spider", "centipede", "frog", "plant" })
	Engine.Prefab("Prefabs/enermy/stage_1/" + name, typeof(BoxCollider2D), typeof(enermy));
for (int i = 0; i < 8; i++) Engine.Prefab("Prefabs/effect/exp_" + i, typeof(SpriteRenderer), typeof(uidie));
for (int i = 0; i < 5; i++) Engine.Prefab("Prefabs/effect/energy_" + i, typeof(SpriteRenderer), typeof(uidie));
new GameObject("enermydmg").tag = "enermydmg";
GameObject player = new GameObject("0_Monster");
player.AddComponent<BoxCollider2D>();
player.AddComponent<AudioSource>();
monster creature = player.AddComponent<monster>();
player.AddComponent<monsterpos>();
creature._monster = player.transform;
creature._monsterrot = new GameObject("monsterrot").transform;
creature._monsterdmg = new GameObject("monsterdmg").transform;
creature.Hpbar = new GameObject("Hpbar");
creature.Mpbar = new GameObject("Mpbar");
creature.Expbar = new GameObject("Expbar");
creature.Energybar = new GameObject("Energybar");
GameObject manager = new GameObject("GM_ingame");
manager.tag = "GM_ingame";
GM_ingame level = manager.AddComponent<GM_ingame>();
level._enermy = new GameObject("_enermy").transform;
level._monster = player.transform;
level._boss = new GameObject("_boss").transform;
level._ui = new GameObject("_ui").transform;
level._monsterpos = player;
level._mapevent = new GameObject("5_Mapevent");

// About a minute of play; the creature touches every enemy that has spawned, once a second.
for (int second = 0; second < 60; second++)
{
	Engine.Frame(60);
	foreach (GameObject enemy in Engine.Objects.Where(g => g.GetComponent<enermy>()).ToList())
		if (enemy) Engine.Touch(player, enemy);
}
Engine.Frame(60);
Console.WriteLine("after a minute in " + Application.loadedLevelName + ": enermykill " + PlayerPrefs.GetInt("enermykill") + ", exp_" + d + " " + PlayerPrefs.GetInt("exp_" + d) + ", level_" + d + " " + PlayerPrefs.GetInt("level_" + d) + ", energy_" + d + " " + PlayerPrefs.GetInt("energy_" + d));
