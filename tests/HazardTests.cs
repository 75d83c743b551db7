/*
 * Checks each stage's map hazard, which the level manager spawns on a timer under its Mapevent
 * holder. The pass appears only once the stage's interval is up, and mapeventbool is raised
 * briefly while it spawns. The hazard, or the object it throws, then carries damage that reaches
 * the creature. Other tests cover the one-at-a-time rule, the last stage having no hazard, the
 * sandstorm's collider at a coarse frame rate, and GM_ingamedemo, which presets stats and runs its
 * own waves and boss.
 */
using UnityEngine;
using Xunit;

public class HazardTests : SceneTest
{
	/// <summary>
	/// Registers a hazard prefab under Prefabs/mapevent/ with one script and the given tag.
	/// </summary>
	static void Hazard(string name, System.Type script, string tag = "Untagged") { Asset("Prefabs/mapevent/" + name, script, tag); }

	[Theory]
	[InlineData(1, "stela", typeof(stela), "", null, 7)]
	[InlineData(2, "maptornado", typeof(maptornado), "", null, 7)]
	[InlineData(3, "sandstorm", typeof(sandstorm), "", null, 10)]
	[InlineData(4, "mapswamp", typeof(mapswamp), "", null, 10)]
	[InlineData(5, "trap", typeof(trap), "", null, 7)]
	[InlineData(6, "mapbird", typeof(bird), "Mapbird", "mapegg", 7)]
	[InlineData(7, "mole", typeof(mole), "", null, 7)]
	[InlineData(8, "rockboy", typeof(rockboy), "rockboy", "maprock", 10)]
	[InlineData(9, "magictrap", typeof(magictrap), "", null, 7)]
	[InlineData(10, "irontrap", typeof(irontrap), "irontrap", "shadow", 10)]
	public void TheStagesHazardRunsItsPassAndHurtsTheCreature(int stage, string hazard, System.Type script, string tag, string thrown, int interval)
	{
		Player(stage, 0, 100);
		Hazard(hazard, script, tag);
		// A thrown object's script is the class of the same name in the game assembly, looked up
		// by type name.
		if (thrown != null) Hazard(thrown, System.Type.GetType(thrown + ", game"));
		GM_ingame gm = Manager(player);
		gm._mapevent.tag = "Mapevent";
		// Five frames short of the stage's interval the holder is still empty. Ten more frames
		// cross it and raise the flag, and 15 frames after that it is down again.
		Engine.Frame(interval * 60 - 5);
		Assert.Empty(Children(gm._mapevent.transform));
		Engine.Frame(10);
		Assert.True(gm.mapeventbool);
		GameObject pass = Find(hazard + "(Clone)");
		Assert.Same(gm._mapevent.transform, pass.transform.parent);
		Engine.Frame(15);
		Assert.False(gm.mapeventbool);

		GameObject hurts = null;
		// The assignment inside the lambda keeps the last object found. The loop waits, within
		// 600, until the thrown object (or the hazard, where nothing is thrown) carries damage.
		Until(() => Dmg(hurts = Find((thrown ?? hazard) + "(Clone)")) > 0, 600);
		Engine.Frame();
		Hurts(hurts);
	}

	[Fact]
	public void OnlyOneHazardAtATimeAndTheLastStageThrowsNone()
	{
		Player(1, 0, 100);
		Hazard("stela", typeof(stela));
		GM_ingame gm = Manager(player);
		// Any child already under the holder stops a new hazard: eight seconds, past stela's
		// seven-second interval, bring none.
		Obj("extra").transform.parent = gm._mapevent.transform;
		Engine.Frame(8 * 60);
		Assert.Equal(0, Count("stela(Clone)"));

		// On stage 11, with a Hero registered and a stela available, fifteen seconds bring no
		// hazard and the flag stays down.
		Engine.Reset();
		Player(11, 0, 100);
		Hazard("stela", typeof(stela));
		Engine.Prefab("Prefabs/enermy/stage_10/Hero");
		gm = Manager(player);
		Engine.Frame(15 * 60);
		Assert.False(gm.mapeventbool);
		Assert.Empty(Children(gm._mapevent.transform));
	}

	[Fact]
	public void TheSandstormCannotHitOnceItsDriftEnds()
	{
		Player(3, 0, 100);
		Hazard("sandstorm", typeof(sandstorm));
		Manager(player);
		GameObject storm = null;
		// Waits for the storm to exist and fade, then for it to be fully opaque again.
		Until(() => (storm = Find("sandstorm(Clone)")) && storm.GetComponent<SpriteRenderer>().color.a < 1, 1500);
		Until(() => storm.GetComponent<SpriteRenderer>().color.a >= 1);
		// At this frame rate the drift's end falls on a frame where the collider would regrow.
		Engine.Frame(30, 0.17f);
		// After thirty frames of 0.17 s (5.1 s) and then twenty normal frames, the storm is fading
		// and its collider's width is 0.
		Engine.Frame(20);
		Assert.True(storm.GetComponent<SpriteRenderer>().color.a < 1);
		Assert.Equal(0f, storm.GetComponent<BoxCollider2D>().size.x);
	}

	// The demo level's manager, tagged as the level's is, with its holders; it presets the stats before the creature reads them.
	static GM_ingamedemo Demo()
	{
		GM_ingamedemo demo = Tagged("GM_ingamedemo", "GM_ingame", typeof(GM_ingamedemo)).GetComponent<GM_ingamedemo>();
		demo._enermy = Obj("_enermy").transform;
		demo._boss = Obj("3_Boss").transform;
		demo._ui = Obj("_ui").transform;
		// The hazard holder gets the Mapevent tag, as the level's does.
		demo._mapevent = Tagged("5_Mapevent", "Mapevent");
		return demo;
	}

	[Fact]
	public void TheDemosHazardActsOnTheDemosPulseAndHurtsTheCreature()
	{
		GM_ingamedemo demo = Demo();
		Player(8, 0, 100);
		demo._monsterpos = player;
		Hazard("rockboy", typeof(rockboy), "rockboy");
		Hazard("maprock", typeof(maprock));
		// Ten seconds and five frames put rockboy under the demo's holder, driven by the demo
		// manager rather than GM_ingame.
		Engine.Frame(10 * 60 + 5);
		Assert.Same(demo._mapevent.transform, Find("rockboy(Clone)").transform.parent);

		GameObject rock = null;
		Until(() => Dmg(rock = Find("maprock(Clone)")) > 0, 600);
		Engine.Frame();
		Hurts(rock);
	}

	[Fact]
	public void TheDemoPresetsStatsStepsThroughTheTiersAndBringsTheBoss()
	{
		GM_ingamedemo demo = Demo();
		Player(1);
		demo._monsterpos = player;
		Stage1Enemies();
		Engine.Prefab("Prefabs/enermy/stage_1/FireLizard", typeof(SpriteRenderer), typeof(BoxCollider2D));
		Engine.Frame();
		// One frame is enough for the demo to preset str_1 to 10000, maxstage_1 to 10 and the kill
		// count to 60.
		Assert.Equal(10000, Pref("str_1"));
		Assert.Equal(10, Pref("maxstage_1"));
		Assert.Equal(60, Pref("enermykill"));
		// After 31 more frames, one enemy stands under the enemy holder.
		Engine.Frame(31);
		Assert.Single(Children(demo._enermy));
		// Touching each enemy, within 900, brings the boss with its warning, black and one UI
		// object, while bossbool stays 0; ten seconds later there is still one boss.
		Until(() =>
		{
			foreach (GameObject e in Children(demo._enermy)) Engine.Touch(player, e);
			return Children(demo._boss).Length == 1;
		}, 900);
		Assert.Equal("FireLizard(Clone)", Children(demo._boss)[0].name);
		Assert.Equal(1, Count("warning(Clone)"));
		Assert.Equal(1, Count("black(Clone)"));
		Assert.Single(Children(demo._ui));
		Assert.Equal(0, Pref("bossbool"));
		Engine.Frame(600);
		Assert.Single(Children(demo._boss));
	}
}
