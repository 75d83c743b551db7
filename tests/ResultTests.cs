/*
 * Drives the stage-clear banner, the skill prompts, the evolution scene and the result screen
 * through frames and taps, then checks the saved preferences and the loaded scene. SkillPrompt
 * registers the skillget prefab that the clear sequence spawns. Clear saves slot 1 and adds the
 * balloon and banner that the sequence reads. Every test relies on SceneTest's constructor
 * resetting the engine, so preferences and objects start empty and frame counts are measured from
 * zero.
 */
using UnityEngine;
using Xunit;

public class ResultTests : SceneTest
{
	// The stage-clear banner's skill prompt: the prompt, its icon "1_skill" and its text "2_text".
	static uiskillget SkillPrompt()
	{
		// The prefab carries its own uiskillget, and the icon and text objects are parented under
		// it, so each spawned skillget(Clone) exposes 1_skill and 2_text to FindChild.
		GameObject prefab = Engine.Prefab("Prefabs/UI/skillget", typeof(SpriteRenderer), typeof(uiskillget));
		GameObject icon = Obj("1_skill", typeof(SpriteRenderer), typeof(uiskillget));
		icon.transform.parent = prefab.transform;
		Obj("2_text", typeof(TextMesh), typeof(uiskilltext)).transform.parent = prefab.transform;
		uiskillget skill = icon.GetComponent<uiskillget>();
		// The sprites go on the icon's component, and the tests compare the spawned prompt's icon
		// sprite by reference against these instances.
		skill._fire = new Sprite();
		skill._regeneration = new Sprite();
		return skill;
	}

	/// <summary>
	/// Saves slot 1 at the given stage and evolution with creature type 0 at level 1. It adds the
	/// balloon that spawned prompts are parented to, and returns the banner whose component runs
	/// the clear sequence.
	/// </summary>
	GameObject Clear(int stage, int evolution)
	{
		Slot(stage, 0, 1, evolution);
		Tagged("balloon", "balloon");
		return Obj("stageclear(Clone)", typeof(SpriteRenderer), typeof(uistageclear));
	}

	[Fact]
	public void AClearedStageUnlocksItsSkillThenGoesOnToEvolve()
	{
		uiskillget icon = SkillPrompt();
		GameObject banner = Clear(1, 0);
		// After 60 frames the banner has reached full scale. At frame 220 resultbutton is still 0,
		// and only by frame 235 is it set to 1 and the banner destroyed, which is why the waits
		// are split this way.
		Engine.Frame(60);
		Assert.Equal(1f, banner.transform.localScale.x, 1);
		Engine.Frame(160);
		Assert.Equal(0, Pref("resultbutton"));
		Engine.Frame(15);
		Assert.Equal(1, Pref("resultbutton"));
		Assert.False(banner);
		GameObject prompt = Find("skillget(Clone)");
		Assert.Equal("balloon", prompt.transform.parent.name);
		Engine.Frame();
		Assert.Equal(1, Pref("6_fireball1"));
		Assert.Same(icon._fire, prompt.transform.FindChild("1_skill").GetComponent<SpriteRenderer>().sprite);
		Assert.StartsWith("fireball", prompt.transform.FindChild("2_text").GetComponent<TextMesh>().text);

		// Setting hidenskill to 2 makes this prompt go and the regeneration prompt follow. Setting
		// it to 1 on the second prompt lets the sequence load 7_evolution instead.
		prompt.GetComponent<uiskillget>().hidenskill = 2;
		Engine.Frame(4 * 60);
		Assert.False(prompt);
		GameObject second = Find("skillget(Clone)");
		Engine.Frame();
		Assert.Equal(1, Pref("5_regeneration1"));
		Assert.Same(icon._regeneration, second.transform.FindChild("1_skill").GetComponent<SpriteRenderer>().sprite);
		second.GetComponent<uiskillget>().hidenskill = 1;
		Engine.Frame(4 * 60 + 2);
		Assert.Equal("7_evolution", Application.loadedLevelName);
	}

	/// <summary>
	/// With regeneration, tornado and stack already owned, no prompt appears and the banner leaves
	/// after 240 frames. For example, stage 10 at evolution 10 goes to 6_ingame with stage_1 raised
	/// to 11, while stage 11 at evolution 10 goes to 9_ending and keeps stage 11.
	/// </summary>
	[Theory]
	[InlineData(1, 1, "8_result", 1)]
	[InlineData(2, 1, "7_evolution", 2)]
	[InlineData(10, 10, "6_ingame", 11)]
	[InlineData(11, 10, "9_ending", 11)]
	public void WithTheSkillOwnedTheBannerLeavesForTheNextScene(int stage, int evolution, string next, int stageAfter)
	{
		foreach (string skill in new[] { "5_regeneration1", "8_tornado1", "24_stack1" }) PlayerPrefs.SetInt(skill, 1);
		SkillPrompt();
		Clear(stage, evolution);
		Engine.Frame(4 * 60);
		Assert.Equal(next, Application.loadedLevelName);
		Assert.Equal(stageAfter, Pref("stage_1"));
	}

	[Fact]
	public void TheCreatureEvolvesAndTheTapSavesTheNextStage()
	{
		// A bat at level 10, evolution 2, on stage 3, with maxstage_1 above the stage so the final
		// check shows it being lowered to 4.
		Slot(3, 1, 10, 2);
		PlayerPrefs.SetInt("maxstage_1", 5);
		Engine.Prefab("Prefabs/UI/storyskip");
		evolutuinmonster form = Add<evolutuinmonster>("monster", typeof(SpriteRenderer));
		form._bat_2 = new Sprite();
		form._bat_3 = new Sprite();
		TextMesh text = Add<TextMesh>("text", typeof(BoxCollider2D), typeof(ecolutiontext));
		Engine.Frame(60);
		Assert.Same(form._bat_2, form.GetComponent<SpriteRenderer>().sprite);
		Assert.StartsWith("What the", text.text);
		Engine.Frame(40);
		Assert.Same(form._bat_3, form.GetComponent<SpriteRenderer>().sprite);
		// A tap before the text has finished does nothing: no level is loaded, so the name stays
		// empty after the reset.
		Engine.Tap(text.gameObject);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Frame(5 * 60);
		Assert.Same(form._bat_3, form.GetComponent<SpriteRenderer>().sprite);
		Assert.Equal(1, Count("evolsound(Clone)"));
		// The text's collider turning into a trigger marks the message as complete and tappable.
		Until(() => text.GetComponent<BoxCollider2D>().isTrigger, 600);
		Assert.Equal("Your Bat\nevolved into Poison bat", text.text);
		Engine.Tap(text.gameObject);
		Assert.Equal("8_result", Application.loadedLevelName);
		Assert.Equal(3, Pref("evolution_1"));
		Assert.Equal(4, Pref("stage_1"));
		Assert.Equal(4, Pref("maxstage_1"));
	}

	[Theory]
	[InlineData(10, "6_ingame", 11)]
	[InlineData(4, "8_result", 4)]
	public void TheEvolutionManagersTapRaisesEvolution(int stage, string next, int stageAfter)
	{
		// Evolution 5 is saved, and a single tap on the manager raises it to 6. Stage 10 moves on
		// to 6_ingame as stage 11, while stage 4 goes to 8_result and keeps its stage.
		Slot(stage, 0, 1, 5);
		Engine.Frame();
		GameObject gm = Obj("GM_evolution", typeof(GM_evolution));
		Engine.Frame();
		Engine.Tap(gm);
		Assert.Equal(6, Pref("evolution_1"));
		Assert.Equal(next, Application.loadedLevelName);
		Assert.Equal(stageAfter, Pref("stage_1"));
	}

	[Fact]
	public void TheResultScreenShowsTheSlot()
	{
		// A bat at level 5 with the default 4 in each stat, dex raised to 30 and 3 unspent points.
		// The expected hp works out to 90 + 270 = 360 and the damage to 18 + 160 = 178.
		Slot(4, 1, 5, 1);
		PlayerPrefs.SetInt("point_1", 3);
		PlayerPrefs.SetInt("dex_1", 30);
		TextMesh lv = Add<TextMesh>("level", typeof(resultlevel));
		resultmonster picture = Add<resultmonster>("monster", typeof(SpriteRenderer));
		picture._bat_1 = new Sprite();
		TextMesh name = Add<TextMesh>("name", typeof(resultmonstername));
		resultpointicon icon = Add<resultpointicon>("icon", typeof(SpriteRenderer));
		icon.bat = new Sprite();
		TextMesh points = Add<TextMesh>("points", typeof(resultpointtext));
		TextMesh str = Add<TextMesh>("0_Str", typeof(resultstate));
		TextMesh hp = Add<TextMesh>("0_hp", typeof(resultspec));
		TextMesh dmg = Add<TextMesh>("2_dmg", typeof(resultspec));
		TextMesh speed = Add<TextMesh>("5_speed", typeof(resultspec));
		point ball = Add<point>("1_pointball", typeof(SpriteRenderer));
		ball.blood = new Sprite();
		TextMesh count = Add<TextMesh>("pointtext", typeof(pointtext));
		Engine.Frame();
		Assert.Equal("LV    5", lv.text);
		Assert.Same(picture._bat_1, picture.GetComponent<SpriteRenderer>().sprite);
		Assert.Equal("Small bat", name.text);
		Assert.Same(icon.bat, icon.GetComponent<SpriteRenderer>().sprite);
		Assert.Equal("3", points.text);
		Assert.Equal("4", str.text);
		Assert.Equal(((4 + 5) * 10 + (4 + 5) * 30).ToString(), hp.text);
		Assert.Equal(((4 + 5) * 2 + (30 + 10) * 4).ToString(), dmg.text);
		Assert.Equal(0.038f, PlayerPrefs.GetFloat("speed_1"), 4);
		Assert.Equal("3 / 20", speed.text);
		Assert.Same(ball.blood, ball.GetComponent<SpriteRenderer>().sprite);
		Assert.Equal("3", count.text);
	}

	[Fact]
	public void APlusTapSpendsAPointOnItsStat()
	{
		// Spending the single point raises str from 4 to 5, empties point_1 and spawns three up
		// effects. The following dex tap finds no points left, so dex stays 4 and no further
		// effects appear.
		Slot(4, 0);
		PlayerPrefs.SetInt("point_1", 1);
		GameObject str = Obj("0_Strplus", typeof(SpriteRenderer), typeof(resultplus));
		GameObject dex = Obj("1_Dexplus", typeof(SpriteRenderer), typeof(resultplus));
		TextMesh shown = Add<TextMesh>("0_Str", typeof(resultstate));
		Engine.Frame();
		Engine.Tap(str);
		Assert.Equal(5, Pref("str_1"));
		Assert.Equal(0, Pref("point_1"));
		Assert.Equal(3, Count("up(Clone)"));
		Engine.Frame();
		Assert.Equal("5", shown.text);
		Engine.Tap(dex);
		Assert.Equal(4, Pref("dex_1"));
		Assert.Equal(3, Count("up(Clone)"));
	}

	/// <summary>
	/// Outcome 0 spreads the stage button to -1.4 and puts replay at (1.4, -5), and tapping replay
	/// reloads 6_ingame. Outcome 1 centres both buttons with replay at y -10, and tapping stage
	/// goes to 3_stage.
	/// </summary>
	[Theory]
	[InlineData(0, -1.4f, 1.4f, -5f)]
	[InlineData(1, 0f, 0f, -10f)]
	public void TheResultButtonsLayOutByTheOutcomeAndLeave(int outcome, float stageX, float replayX, float replayY)
	{
		PlayerPrefs.SetInt("resultbutton", outcome);
		GameObject stage = Obj("0_stagebutton", typeof(SpriteRenderer), typeof(resultbutton));
		GameObject replay = Obj("1_replaybutton", typeof(SpriteRenderer), typeof(resultbutton));
		Engine.Frame();
		Assert.Equal(stageX, stage.transform.localPosition.x);
		Assert.Equal(replayX, replay.transform.localPosition.x);
		Assert.Equal(replayY, replay.transform.localPosition.y);
		Engine.Tap(outcome == 0 ? replay : stage);
		Assert.Equal(outcome == 0 ? "6_ingame" : "3_stage", Application.loadedLevelName);
	}
}
