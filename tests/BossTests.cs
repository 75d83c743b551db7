/*
 * Drives boss fights through the host engine. Each test builds a stage's arena (the tagged holders
 * the boss scripts look up and every boss attack prefab) and instantiates that stage's boss under
 * the boss holder. It then advances frames and sends the messages the engine would send: Delete
 * ending a wind-up, contacts, taps and clicks. Assertions read the outcome from the scene and from
 * PlayerPrefs: clones found by name, boss and creature hit points, the kill count and the rewards.
 * bosses maps a stage number to its boss prefab path.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BossTests : SceneTest
{
	/// <summary>
	/// Indexed by stage number: 0 is empty and unused, and 11 is the Hero, which shares the
	/// stage_10 folder with the King at 10.
	/// </summary>
	static readonly string[] bosses = { "", "stage_1/FireLizard", "stage_2/Eagle", "stage_3/Scorpion", "stage_4/Lizardman", "stage_5/Undine",
		"stage_6/Shepherd", "stage_7/Farmer", "stage_8/Chief", "stage_9/Mayor", "stage_10/King", "stage_10/Hero" };

	/// <summary>
	/// The object tagged boss that Arena creates; Boss parents each new boss under it, so Arena
	/// must run first.
	/// </summary>
	GameObject holder;

	// The level's boss scene: the holders the boss scripts find by tag and every boss attack.
	void Arena(int stage, int level = 200)
	{
		Player(stage, 0, level);
		Tokens();
		holder = Tagged("3_Boss", "boss");
		Tagged("bossdmg", "bossdmg");
		Tagged("bosshp", "bosshp");
		Tagged("Scorpion", "Scorpion");
		Asset("Prefabs/skill/bossskill/bossskill", typeof(bossskillstart));
		foreach (string a in new[] { "bossscar", "bosssmash", "bossblizzard", "bossstun", "bossearth", "bosslightning", "explosion", "sworddancing", "bosstriple" })
			Asset("Prefabs/skill/bossskill/" + a, typeof(skilldelete));
		Asset("Prefabs/skill/bossskill/bossfire", typeof(bossfire));
		Asset("Prefabs/skill/bossskill/bosstornado", typeof(bosstornado));
		Asset("Prefabs/skill/bossskill/bosspoison", typeof(bosspoison));
		// poisonfield and aurablade reuse the scripts of bosspoison and laser rather than having
		// scripts of their own.
		Asset("Prefabs/skill/bossskill/poisonfield", typeof(bosspoison));
		Asset("Prefabs/skill/bossskill/note", typeof(bossnote));
		Asset("Prefabs/skill/bossskill/lunge", typeof(lunge));
		Asset("Prefabs/skill/bossskill/swamp", typeof(bossswamp));
		Asset("Prefabs/skill/bossskill/bubble", typeof(bossbubble));
		Asset("Prefabs/skill/bossskill/skillwarning", typeof(skillwarning));
		Asset("Prefabs/skill/bossskill/laser", typeof(laser));
		Asset("Prefabs/skill/bossskill/aurablade", typeof(laser));
		Asset("Prefabs/skill/bossskill/bossstack", typeof(bossstack));
		Asset("Prefabs/UI/stageclear", typeof(uistageclear));
		GameObject story = Asset("Prefabs/UI/herostory", typeof(herostory), "herostory");
		story.AddComponent<story_effect>();
		story.AddComponent<TextMesh>();
		// One frame so the scene scripts made here have run Start before any boss is instantiated.
		Engine.Frame();
	}

	boss Boss(int stage, float y = 2)
	{
		GameObject prefab = Asset("Prefabs/enermy/" + bosses[stage], typeof(boss));
		// Instantiate copies the registered prefab into the scene and sends Awake; setting the
		// parent then keeps its world position under the holder.
		GameObject b = (GameObject)UnityEngine.Object.Instantiate(prefab, new Vector3(0, y, -1), Quaternion.identity);
		b.transform.parent = holder.transform;
		// The frame runs the boss's Start, so it has run by the time this returns.
		Engine.Frame();
		return b.GetComponent<boss>();
	}

	[Fact]
	public void AfterTheLastWaveTheWarningShowsAndTheBossArrives()
	{
		Player(1);
		Stage1Enemies();
		Engine.Prefab("Prefabs/enermy/stage_1/FireLizard", typeof(SpriteRenderer));
		Engine.Prefab("Prefabs/UI/warning", typeof(SpriteRenderer), typeof(uiwarning));
		GM_ingame gm = Manager(player);
		// With 40 kills already counted, the loop keeps destroying whatever spawns under the enemy
		// holder until the warning clone appears, within a bound of 60 * 60.
		PlayerPrefs.SetInt("enermykill", 40);
		Until(() =>
		{
			foreach (GameObject e in Children(gm._enermy)) UnityEngine.Object.Destroy(e);
			return Count("warning(Clone)") == 1;
		}, 60 * 60);
		Assert.Equal(1, Count("black(Clone)"));
		Assert.Equal("FireLizard(Clone)", Children(gm._boss).Single().name);
		Assert.Equal("Bossstate(Clone)", Children(gm._ui).Single().name);
		Assert.Equal(0, Pref("bossbool"));

		GameObject warning = Find("warning(Clone)");
		Engine.Frame(10);
		// Ten frames in, the warning has begun to fade: its red channel has dropped below 1.
		Assert.True(warning.GetComponent<SpriteRenderer>().color.r < 1);
		Until(() => !warning, 400);
		Assert.Equal(1, Count("vs(Clone)"));
		Engine.Frame(60 * 10);
		Assert.Single(Children(gm._boss));
		Assert.Empty(Children(gm._enermy));

		// At 10 frames a second the warning still fades out and hands over to vs.
		warning = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/warning"), new Vector3(0, 0, -4), Quaternion.identity);
		// 100 frames of 0.1 s each make ten seconds of deltaTime, within which this warning is
		// gone and a second vs clone exists.
		Engine.Frame(100, 0.1f);
		Assert.False(warning);
		Assert.Equal(2, Count("vs(Clone)"));
	}

	[Fact]
	public void TheBossWindsUpItsAttackFightsBackAndFallsToTheCreature()
	{
		Arena(1, 30);
		boss b = Boss(1);
		Assert.Equal(4000, b.Maxhp);
		Assert.Equal(120, b.Dmg);
		// Five seconds pass before the wind-up clone stands, playing at half speed.
		Engine.Frame(5 * 60);
		GameObject windup = Find("bossskill(Clone)");
		Assert.Equal(0.5f, windup.GetComponent<Animator>().speed);
		// Delete stands for the animation event that ends the wind-up; it releases bossfire, and
		// the next frame starts the fire before the contact.
		Engine.Send(windup, "Delete");
		GameObject fire = Find("bossfire(Clone)");
		Engine.Frame();
		int hp = creature.Hp;
		Engine.Touch(player, fire);
		Assert.Equal(hp - 200, creature.Hp);

		hp = creature.Hp;
		Engine.Touch(player, b.gameObject);
		Assert.InRange(hp - creature.Hp, 1, 3);
		// The boss loses its share of the creature's Dmg, within 10%, less 70. For example, with
		// Dmg 1000 its Hp lies between 4000 - 1100 + 70 = 2970 and 4000 - 900 + 70 = 3170.
		Assert.InRange(b.Hp, 4000 - (int)(creature.Dmg * 1.1f) + 70, 4000 - (int)(creature.Dmg * 0.9f) + 70);
		Assert.Single(Children(GameObject.FindWithTag("bossdmg").transform));
		GameObject bar = GameObject.FindWithTag("bosshp");
		Engine.Frame();
		// The bar drops 0.01 for each whole 40 hit points lost, which is 1% of 4000. For example,
		// at Hp 3000, (4000 - 3000) / 40 = 25 gives a scale of 0.75.
		Assert.Equal(1f - 0.01f * (int)((4000f - b.Hp) / 40f), bar.transform.localScale.x, 3);

		// With 40 kills counted, the finishing blow makes 41. Each pass is a contact and then a
		// frame, until the boss is destroyed.
		PlayerPrefs.SetInt("enermykill", 40);
		Until(() => { Engine.Touch(player, b.gameObject); Engine.Frame(); return !b; }, 200);
		Assert.Equal(41, Pref("enermykill"));
		Assert.Equal(1, Count("stageclear(Clone)"));
		Assert.Equal(2, Count("exp_3(Clone)"));
		Assert.True(Count("energy_2(Clone)") + Count("energy_3(Clone)") > 0);
	}

	[Theory]
	[InlineData(2, 7, "bossscar", 1)]
	[InlineData(2, 10, "bosstornado", 2)]
	[InlineData(3, 7, "bosspoison", 1)]
	[InlineData(4, 7, "bosssmash", 3)]
	[InlineData(5, 7, "bossblizzard", 1)]
	[InlineData(6, 8, "note", 2)]
	[InlineData(7, 5, "lunge", 1)]
	[InlineData(8, 7, "bossearth", 1)]
	public void EachStagesWindUpReleasesItsAttackWhichHurtsTheCreature(int stage, int seconds, string attack, int count)
	{
		Arena(stage);
		Boss(stage);
		// seconds * 60 + 2 frames let the stage's wind-up appear; Last takes the newest if several
		// have.
		Engine.Frame(seconds * 60 + 2);
		Engine.Send(Engine.Objects.Last(g => g.name == "bossskill(Clone)"), "Delete");
		// Some attacks come in several copies: two tornadoes or notes, three smashes.
		Assert.Equal(count, Count(attack + "(Clone)"));
		Engine.Frame();
		GameObject hit = Find(attack + "(Clone)");
		Hurts(hit);
	}

	[Theory]
	[InlineData(4, 11, "swamp", 1)]
	[InlineData(5, 10, "bubble", 1)]
	[InlineData(9, 13, "skillwarning", 1)]
	public void TimedSkillsOutsideTheWindUpHurtTheCreature(int stage, int seconds, string attack, int count)
	{
		Arena(stage);
		Boss(stage);
		// These attacks appear on their own timer with no Delete sent. The stage-9 skillwarning
		// does no harm itself in this test, so the test waits for the explosion that follows and
		// checks that instead.
		Engine.Frame(seconds * 60 + 2);
		Assert.Equal(count, Count(attack + "(Clone)"));
		GameObject hit = Find(attack + "(Clone)");
		if (attack == "skillwarning")
		{
			Until(() => Count("explosion(Clone)") == 1, 400);
			hit = Find("explosion(Clone)");
			Engine.Frame();
		}
		Hurts(hit);
	}

	[Fact]
	public void TheKingFiresLasersFromAfarAndStacksOnTheCreature()
	{
		Arena(10, 400);
		boss king = Boss(10, 3.5f);
		// The creature stands 4.5 below the king, at a distance, before the king's first attack.
		player.transform.localPosition = new Vector3(0, -1, -2);
		Engine.Frame(5 * 60 + 2);
		// After five seconds the king's kingbool is still off; one more second brings the laser.
		Assert.False(king.GetComponent<Animator>().GetBool("kingbool"));
		Engine.Frame(60);
		GameObject laser = Find("laser(Clone)");
		Engine.Frame();
		Hurts(laser);

		// Each contact with the king adds a boss stack on the creature. At three, a bossstack
		// clone hangs under it, and a frame later stackn reads 1.
		for (int i = 0; i < 3; i++) Engine.Touch(player, king.gameObject);
		Assert.Equal(3, creature.bossstackn);
		Assert.NotNull(player.transform.FindChild("bossstack(Clone)"));
		Engine.Frame();
		Assert.Equal(1, creature.stackn);
		// Thirteen more contacts, sixteen in all, empty the stacks and leave one bossstackexplo
		// clone.
		for (int i = 0; i < 13; i++) Engine.Touch(player, king.gameObject);
		Assert.Equal(0, creature.bossstackn);
		Assert.Equal(1, Count("bossstackexplo(Clone)"));
	}

	[Fact]
	public void TheStageNineBossRevivesOnceAtThirtyPercent()
	{
		Arena(9, 2000);
		boss mayor = Boss(9);
		// Contact and frame alternate until the mayor's Hp reaches 0. A further contact keeps it
		// at 0, and three seconds later it is back at 105000.
		Until(() => { Engine.Touch(player, mayor.gameObject); Engine.Frame(); return mayor.Hp == 0; }, 300);
		Engine.Touch(player, mayor.gameObject);
		Assert.Equal(0, mayor.Hp);
		Engine.Frame(3 * 60 + 2);
		Assert.Equal(105000, mayor.Hp);
		// Beaten a second time, the mayor is destroyed and the stage clears.
		Until(() => { Engine.Touch(player, mayor.gameObject); Engine.Frame(); return !mayor; }, 300);
		Assert.Equal(1, Count("stageclear(Clone)"));
	}

	[Fact]
	public void TheHeroRisesTellsItsStoryAndThenFights()
	{
		Arena(11, 400);
		PlayerPrefs.SetInt("monster_1", 1);
		// The skip prefab only needs its tag here; it has no scripts.
		Engine.Prefab("Prefabs/UI/storyskip").tag = "skip";
		Asset("Prefabs/enermy/stage_10/Hero", typeof(boss));
		GM_ingame gm = Manager(player);
		// After two frames the manager has spawned the Hero well below view (y under -6.5), with
		// herostop set to 1.
		Engine.Frame(2);
		boss hero = Find("Hero(Clone)").GetComponent<boss>();
		Assert.True(hero.transform.localPosition.y < -6.5f);
		Assert.Equal(1, Pref("herostop"));
		// A click anywhere. By the time herostory appears, the creature is at x 0 and the Hero has
		// risen to y -3 or above.
		Engine.Click(new Vector3(1, 1, 0));
		Until(() => Find("herostory(Clone)"), 200);
		Assert.Equal(0f, player.transform.localPosition.x);
		Assert.True(hero.transform.localPosition.y >= -3f);
		GameObject story = Find("herostory(Clone)");
		Engine.Frame();
		Assert.True(story.GetComponent<Renderer>().material.color.a > 0);
		BoxCollider2D box = story.GetComponent<BoxCollider2D>();
		// Seven lines. Each one waits until the story's collider becomes a trigger with text
		// shown, then one frame and a tap move on; after the seventh tap the story is gone.
		for (int line = 0; line < 7; line++)
		{
			Until(() => box.isTrigger, 2000);
			Assert.False(string.IsNullOrEmpty(story.GetComponent<TextMesh>().text));
			Engine.Frame();
			Engine.Tap(story);
		}
		Assert.False(story);
		Assert.Equal(1, Pref("herostat"));
		Assert.Equal(0, Pref("herostop"));
		float y = hero.transform.localPosition.y;
		// Seven seconds after the story ends, the Hero has moved and one wind-up has begun.
		Engine.Frame(7 * 60 + 2);
		Assert.NotEqual(y, hero.transform.localPosition.y);
		Assert.Equal(1, Count("bossskill(Clone)"));
	}
}
