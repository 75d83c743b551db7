/*
 * Drives the stage map, skill picker, pause menu and ad pop-up through taps, mouse events and
 * frames. It checks saved PlayerPrefs keys, sprites, collider sizes, panel depths, time scale and
 * the loaded level. Helpers build stage buttons and skill tiles with fresh Sprite instances, so
 * sprite checks can use reference equality. The pause and ad tests share panels made by PlayMenus,
 * which start at z 3 and are read at z -3 when open; AdScene opens the ad panel first.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class MenuTests : SceneTest
{
	/// <summary>
	/// Set by the stage-map test before Button reads them.
	/// </summary>
	GameObject main, arrowObj;

	/// <summary>
	/// Makes a stage button at height y, wired to main and the arrow, with its own lock and button
	/// sprites.
	/// </summary>
	stagestate Button(int stage, float y)
	{
		stagestate b = Add<stagestate>("stage_" + stage, typeof(SpriteRenderer), typeof(BoxCollider2D));
		b.transform.localPosition = new Vector3(0, y, 0);
		b._main = main;
		b.Arrow = arrowObj;
		b.Lock = new Sprite();
		b.Button = new Sprite();
		return b;
	}

	[Fact]
	public void TheStageMapLocksStagesAboveTheMaximumAndOpensThePicker()
	{
		Slot(1);
		// With maxstage 2, stage 3 shows its lock sprite and a solid collider, stage 2 shows its
		// normal sprite, and the shade shows the stage 2 image.
		PlayerPrefs.SetInt("maxstage_1", 2);
		Engine.Prefab("Prefabs/stageselect").tag = "Stageselect";
		main = Tagged("stagemain", "stagemain");
		arrowObj = Add<arrow>("arrow").gameObject;
		stageblack shade = Add<stageblack>("black", typeof(SpriteRenderer));
		shade.stage_2 = new Sprite();
		stagestate first = Button(1, 4.4f), second = Button(2, 3.79f), third = Button(3, 1.08f);
		Engine.Frame();
		Assert.Same(shade.stage_2, shade.GetComponent<SpriteRenderer>().sprite);
		Assert.Same(second.Button, second.GetComponent<SpriteRenderer>().sprite);
		Assert.Same(third.Lock, third.GetComponent<SpriteRenderer>().sprite);
		Assert.False(third.GetComponent<Collider2D>().isTrigger);
		Assert.Equal(-1.3f, arrowObj.transform.localPosition.x);

		// A tap on locked stage 3 changes nothing. A tap on stage 2 selects it, sets clickbool,
		// moves the arrow to 0.82 and opens one picker under main.
		Engine.Tap(third.gameObject);
		Assert.Equal(1, Pref("stage_1"));
		Engine.Tap(second.gameObject);
		Assert.Equal(2, Pref("stage_1"));
		Assert.Equal(1, Pref("clickbool"));
		Assert.Equal(0.82f, arrowObj.transform.localPosition.x);
		Assert.Single(Children(main.transform));
		// While clickbool is set, tapping stage 1 neither selects it nor opens a second picker.
		Engine.Tap(first.gameObject);
		Assert.Equal(2, Pref("stage_1"));
		Assert.Single(Children(main.transform));

		TextMesh num = Add<TextMesh>("0_stagenum", typeof(stagenum));
		TextMesh place = Add<TextMesh>("1_stagename", typeof(stagenum));
		stageboss boss = Add<stageboss>("2_bossimg", typeof(TextMesh), typeof(SpriteRenderer));
		boss.stage2boss = new Sprite();
		GameObject cancel = Obj("cancle", typeof(cancle));
		Engine.Frame();
		// The picker's texts start with a space, and stage 2 shows its boss sprite.
		Assert.Equal(" STAGE 2", num.text);
		Assert.Equal(" MOUNTAIN", place.text);
		Assert.Same(boss.stage2boss, boss.GetComponent<SpriteRenderer>().sprite);
		// Cancel clears clickbool and removes the picker.
		Engine.Tap(cancel);
		Assert.Equal(0, Pref("clickbool"));
		Assert.Empty(Children(main.transform));
	}

	[Fact]
	public void TheArrowBringsTheFinalStageBackToTen()
	{
		// Stage 11 is saved back as 10 and the arrow is placed at 2.21.
		Slot(11);
		GameObject a = Add<arrow>("arrow").gameObject;
		Engine.Frame();
		Assert.Equal(10, Pref("stage_1"));
		Assert.Equal(2.21f, a.transform.localPosition.x);
	}

	[Fact]
	public void SkillsArePlacedInTheFirstFreeSlotClearedAndConfirmed()
	{
		Slot(2);
		// Slots 0 and 1 start at 1 and take the first two placements, and a cleared slot returns
		// to 1. Slot 2 holds 0.
		PlayerPrefs.SetInt("skill0number_1", 1);
		PlayerPrefs.SetInt("skill1number_1", 1);
		PlayerPrefs.SetInt("skill2number_1", 0);
		// Fireball and poison have unlock flags; regeneration has none and stays locked.
		PlayerPrefs.SetInt("6_fireball1", 1);
		PlayerPrefs.SetInt("9_poison1", 1);
		main = Tagged("stagemain", "stagemain");
		// Tapping start adds the skill balloon beside this picker, giving main two children.
		Tagged("Stageselect", "Stageselect").transform.parent = main.transform;
		Engine.Prefab("Prefabs/skillballoon").tag = "skillballoon";
		GameObject start = Add<stageboss>("4_start", typeof(TextMesh), typeof(SpriteRenderer)).gameObject;
		Engine.Frame();
		Engine.Tap(start);
		Assert.Equal(2, Children(main.transform).Length);

		skillselect[] slots = new skillselect[3];
		string[] names = { "2_skill1", "3_skill2", "4_skill3" };
		// The three slot tiles share one spot at (0, -4).
		for (int i = 0; i < 3; i++) slots[i] = Skill(names[i], 0, -4);
		skillselect fire = Skill("6_fireball", -1, 1), poison = Skill("9_poison", 0, 1), regen = Skill("5_regeneration", 1, 1);
		TextMesh text = Add<TextMesh>("text", typeof(skilltext));
		Engine.Frame();
		Assert.Same(regen._lock, regen.GetComponent<SpriteRenderer>().sprite);
		Assert.Same(fire._fireball, fire.GetComponent<SpriteRenderer>().sprite);

		// Mouse down shows the fireball text. Releasing at the tile's own spot (-1, 1) saves 3
		// into the first slot, clears the text and swaps the tile to its out sprite.
		Engine.Send(fire.gameObject, "OnMouseDown");
		Engine.Frame();
		Assert.StartsWith("Fireball", text.text);
		Input.mousePosition = new Vector3(-1, 1, 0);
		Engine.Send(fire.gameObject, "OnMouseUp");
		Engine.Frame();
		Assert.Equal(string.Empty, text.text);
		Assert.Equal(3, Pref("skill0number_1"));
		Assert.Same(fire._skillout, fire.GetComponent<SpriteRenderer>().sprite);
		Assert.Same(slots[0]._fireball, slots[0].GetComponent<SpriteRenderer>().sprite);
		// Poison goes into the next slot as 6 and sets its passive flag; locked regeneration
		// places nothing.
		Engine.Tap(poison.gameObject);
		Engine.Tap(regen.gameObject);
		Engine.Frame();
		Assert.Equal(6, Pref("skill1number_1"));
		Assert.Equal(1, Pref("poision1"));
		Assert.Equal(0, Pref("skill2number_1"));

		// Tapping a filled slot empties it back to 1 and clears poison's flag.
		Engine.Tap(slots[1].gameObject);
		Assert.Equal(1, Pref("skill1number_1"));
		Assert.Equal(0, Pref("poision1"));

		GameObject x = Add<skillokx>("1_x", typeof(SpriteRenderer)).gameObject, ok = Add<skillokx>("0_ok", typeof(SpriteRenderer)).gameObject;
		// x closes both panels; ok resets the preset kill count and loads the in-game level.
		PlayerPrefs.SetInt("enermykill", 12);
		Engine.Frame();
		Engine.Tap(x);
		Assert.Empty(Children(main.transform));
		Engine.Tap(ok);
		Assert.Equal(0, Pref("enermykill"));
		Assert.Equal("6_ingame", Application.loadedLevelName);
	}

	/// <summary>
	/// Fills every public Sprite field with a distinct instance, so the sprite checks can tell them
	/// apart by reference.
	/// </summary>
	static skillselect Skill(string name, float x, float y)
	{
		skillselect s = Add<skillselect>(name, typeof(SpriteRenderer), typeof(BoxCollider2D));
		s.transform.localPosition = new Vector3(x, y, 0);
		foreach (System.Reflection.FieldInfo f in typeof(skillselect).GetFields())
			if (f.FieldType == typeof(Sprite)) f.SetValue(s, new Sprite());
		return s;
	}

	[Fact]
	public void AReleaseOffTheSkillPlacesNothing()
	{
		Slot(2);
		PlayerPrefs.SetInt("skill0number_1", 1);
		PlayerPrefs.SetInt("6_fireball1", 1);
		skillselect fire = Skill("6_fireball", -1, 1);
		Engine.Frame();
		// Releasing at (0, 1) rather than over the tile's (-1, 1) places nothing.
		Input.mousePosition = new Vector3(0, 1, 0);
		Engine.Send(fire.gameObject, "OnMouseUp");
		Assert.Equal(1, Pref("skill0number_1"));
	}

	[Fact]
	public void APassiveSkillThatNoSlotTakesLeavesItsFlagOff()
	{
		Slot(3);
		// No slot holds 1, so tapping the unlocked stack passive leaves all three slots and its
		// flag unchanged.
		PlayerPrefs.SetInt("skill0number_1", 4);
		PlayerPrefs.SetInt("skill1number_1", 19);
		PlayerPrefs.SetInt("skill2number_1", 6);
		PlayerPrefs.SetInt("24_stack1", 1);
		skillselect stack = Skill("24_stack", 1, 1);
		Engine.Frame();
		Engine.Tap(stack.gameObject);
		Assert.Equal(new[] { 4, 19, 6 }, new[] { Pref("skill0number_1"), Pref("skill1number_1"), Pref("skill2number_1") });
		Assert.Equal(0, Pref("stack1"));
	}

	GameObject option, money, balloon;

	/// <summary>
	/// Builds the tagged option, money and balloon panels. Option and money start at z 3, and
	/// balloon gets two children.
	/// </summary>
	void PlayMenus()
	{
		option = Tagged("Option", "Option");
		option.transform.localPosition = new Vector3(0, 0, 3);
		money = Tagged("money", "money");
		money.transform.localPosition = new Vector3(0, 0, 3);
		balloon = Tagged("balloon", "balloon");
		Obj("a").transform.parent = balloon.transform;
		Obj("b").transform.parent = balloon.transform;
	}

	[Fact]
	public void ThePauseMenuPausesTogglesSoundAndResumesOrLeaves()
	{
		PlayMenus();
		GameObject button = Obj("optionbutton", typeof(optionbutton));
		GameObject go = Obj("0_continue", typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(option));
		GameObject music = Obj("4_backgroundsound", typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(option));
		GameObject home = Obj("2_home", typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(option));
		GameObject cancel = Obj("cancel", typeof(BoxCollider2D), typeof(optioncancle));
		Engine.Frame();
		// Button colliders start with zero width. Once the menu opens and a frame passes they
		// widen: 2.53 for continue and 1 for cancel.
		Assert.Equal(0f, go.GetComponent<BoxCollider2D>().size.x);
		// Opening pauses time and brings the option panel to z -3.
		Engine.Tap(button);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(-3f, option.transform.localPosition.z);
		Engine.Frame();
		Assert.Equal(2.53f, go.GetComponent<BoxCollider2D>().size.x);
		Assert.Equal(1f, cancel.GetComponent<BoxCollider2D>().size.x);
		Engine.Tap(music);
		Assert.Equal(1, Pref("bs"));
		// Continue, cancel and home each resume time and send the panel back to z 3; home also
		// loads 1_main.
		Engine.Tap(go);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(3f, option.transform.localPosition.z);

		Engine.Tap(button);
		Engine.Tap(cancel);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(3f, option.transform.localPosition.z);
		Engine.Tap(button);
		Engine.Tap(home);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("1_main", Application.loadedLevelName);
	}

	[Fact]
	public void TheMenuStaysShutWhileTheAdPopUpIsOpen()
	{
		PlayMenus();
		// With the money panel already at z -3, the option button neither pauses nor opens.
		money.transform.localPosition = new Vector3(0, 0, -3);
		GameObject button = Obj("optionbutton", typeof(optionbutton));
		Engine.Frame();
		Engine.Tap(button);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(3f, option.transform.localPosition.z);
	}

	GameObject yes, no;

	/// <summary>
	/// Opens the ad offer: tapping moneybuff brings money to z -3 and pauses time. A frame later,
	/// yes has a collider of width 3.
	/// </summary>
	void AdScene()
	{
		PlayMenus();
		Obj("moneybuff", typeof(moneybuff));
		yes = Obj("yes", typeof(BoxCollider2D), typeof(money));
		no = Obj("no", typeof(BoxCollider2D), typeof(money));
		Engine.Frame();
		Engine.Tap(Find("moneybuff"));
		Assert.Equal(-3f, money.transform.localPosition.z);
		Assert.Equal(0f, Time.timeScale);
		Engine.Frame();
		Assert.Equal(3f, yes.GetComponent<BoxCollider2D>().size.x);
	}

	[Fact]
	public void AFinishedAdRewardsTheBuffThatStrengthensAndSpeedsThePlay()
	{
		Player(1, 0, 10);
		foreach (string name in new[] { "moss", "bug" }) Engine.Prefab("Prefabs/enermy/stage_1/" + name, typeof(BoxCollider2D), typeof(enermy));
		GM_ingame gm = Manager(player);
		// watchnum starts at 4 so the reward's increment can be seen.
		PlayerPrefs.SetInt("watchnum", 4);
		AdScene();
		Animator glow = Add<Animator>("moneyeffect", typeof(moneyeffect));
		glow.GetComponent<moneyeffect>()._moneyeffect = glow;
		GameObject shade = Obj("buffblack", typeof(buffblack));
		GameObject banner = Obj("bufftime", typeof(SpriteRenderer), typeof(bufftime));
		banner.transform.localPosition = new Vector3(-6.5f, 2, 0);
		int dmg = creature.Dmg, arm = creature.Arm;

		// With the ad result set to Finished, yes gives watch count 5 and buff flag 1, resumes
		// time and shuts the panel.
		Advertisement.Prepare(ShowResult.Finished);
		Engine.Tap(yes);
		Assert.Equal(5, Pref("watchnum"));
		Assert.Equal(1, Pref("moneybuff"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(3f, money.transform.localPosition.z);
		// Two frames apply the buff: damage and armour are multiplied by 1.2 and truncated, the
		// glow turns on and the shade moves to z 2.5.
		Engine.Frame(2);
		Assert.Equal((int)(dmg * 1.2f), creature.Dmg);
		Assert.Equal((int)(arm * 1.2f), creature.Arm);
		Assert.True(glow.GetBool("moneybool"));
		Assert.Equal(2.5f, shade.transform.localPosition.z);
		// After 2 * 60 frames one enemy has spawned, the banner is visible and speed reads 0.046.
		Engine.Frame(2 * 60);
		Assert.Single(Children(gm._enermy));
		Assert.True(banner.GetComponent<SpriteRenderer>().color.a > 0);
		Assert.Equal(0.046f, player.GetComponent<monsterpos>().speed, 3);
		// 30 * 60 more frames end the buff: damage is restored, the flag is cleared and the glow
		// turns off.
		Engine.Frame(30 * 60);
		Assert.Equal(dmg, creature.Dmg);
		Assert.Equal(0, Pref("moneybuff"));
		Assert.False(glow.GetBool("moneybool"));
	}

	/// <summary>
	/// Null means no ad result is set, and Finished is paired with the no button. A finished ad
	/// must come through yes to give a reward.
	/// </summary>
	[Theory]
	[InlineData(null, "yes")]
	[InlineData(ShowResult.Skipped, "yes")]
	[InlineData(ShowResult.Failed, "yes")]
	[InlineData(ShowResult.Finished, "no")]
	public void WithoutAFinishedAdThereIsNoReward(ShowResult? result, string button)
	{
		AdScene();
		Advertisement.Prepare(result);
		Engine.Tap(button == "yes" ? yes : no);
		// Every row leaves watchnum and moneybuff at 0, yet still shuts the panel and resumes
		// time.
		Assert.Equal(0, Pref("watchnum"));
		Assert.Equal(0, Pref("moneybuff"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(3f, money.transform.localPosition.z);
	}
}
