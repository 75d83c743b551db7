/*
 * Drives the level's components through scripted frames, taps and contacts, then checks their
 * effects on the creature, its enemies, the saved PlayerPrefs values and the spawned objects. Each
 * test builds its scene with SceneTest helpers such as Player, Enemy, Obj and Add. It advances
 * time with Engine.Frame and reads results back through Pref, Count and Children. PlayerPrefs act
 * as the state the components share: a test writes a key before a frame to steer a branch, then
 * reads a key after it to see the outcome. Tests that need a second scene call Engine.Reset before
 * building it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
	/// <summary>
	/// Each row is a creature type followed by its expected max hp, max mp, damage, armour, saved
	/// sp and prefab path. Two frames then build the creature and fill its texts and bars.
	/// </summary>
	[Theory]
	[InlineData(0, 310, 120, 30, 41, 7, "Prefabs/monster/slime/1_babyslime")]
	[InlineData(1, 200, 125, 34, 42, 7, "Prefabs/monster/bat/1_babybat")]
	[InlineData(2, 250, 131, 35, 40, 11, "Prefabs/monster/ghost/1_babyghost")]
	public void TheCreatureIsBuiltFromTheSlotAndShowsItsBars(int type, int hp, int mp, int dmg, int arm, int sp, string prefab)
	{
		Player(1, type);
		TextMesh hptext = Add<TextMesh>("5_hptext", typeof(uihpmptext));
		TextMesh mptext = Add<TextMesh>("6_mptext", typeof(uihpmptext));
		uimonster portrait = Add<uimonster>("portrait", typeof(SpriteRenderer));
		// All three portrait sprites share one instance, so the Same check below passes whichever
		// type the row uses.
		portrait._slime_0 = portrait._bat_0 = portrait._ghost_0 = new Sprite();
		Engine.Frame(2);
		Assert.Same(portrait._slime_0, portrait.GetComponent<SpriteRenderer>().sprite);
		Assert.Equal(hp, creature.MaxHp);
		Assert.Equal(mp, creature.MaxMp);
		Assert.Equal(dmg, creature.Dmg);
		Assert.Equal(arm, creature.Arm);
		Assert.Equal(sp, Pref("sp_1"));
		Assert.Equal(0.035f, PlayerPrefs.GetFloat("speed_1"));
		// The prefab's last path part plus Unity's clone suffix gives the child name, for example
		// 1_babyslime(Clone) for row 0.
		string clone = prefab.Substring(prefab.LastIndexOf('/') + 1) + "(Clone)";
		Assert.NotNull(creature._monsterrot.FindChild(clone));
		Assert.Equal(hp.ToString(), hptext.text);
		Assert.Equal(mp.ToString(), mptext.text);
		// A full bar has x scale 1, matching the hp text showing the maximum.
		Assert.Equal(1f, creature.Hpbar.transform.localScale.x);

		// Writing mpcost makes the next frame take that much from the saved mp_1.
		PlayerPrefs.SetInt("mpcost", 50);
		Engine.Frame();
		Assert.Equal(mp - 50, Pref("mp_1"));
		// Precision 1 rounds both sides to one decimal, so 0.58 stands for 0.6. The remaining
		// share after the cost is 70/120, 75/125 or 81/131 for the three rows, and each rounds to
		// 0.6.
		Assert.Equal(0.58f, creature.Mpbar.transform.localScale.x, 1);
		Engine.Frame(60);
		// After 60 more frames mp regains a twentieth of its maximum, truncated. For row 0 that is
		// 120 - 50 + 6 = 76.
		Assert.Equal(mp - 50 + (int)(mp * 0.05f), Pref("Mptext"));
	}

	[Fact]
	public void SpeedGrowsWithDexterityUpToTheCreaturesCap()
	{
		// Only the third argument differs between the two runs. 40 gives a speed of 0.043, while
		// 300 is held at the cap of 0.055; both are checked to four decimals.
		Player(1, 1, 40);
		Engine.Frame();
		Assert.Equal(0.043f, PlayerPrefs.GetFloat("speed_1"), 4);
		// Reset lets the same test build a second, fresh scene.
		Engine.Reset();
		Player(1, 1, 300);
		Engine.Frame();
		Assert.Equal(0.055f, PlayerPrefs.GetFloat("speed_1"), 4);
	}

	[Fact]
	public void TheCreatureStepsToATapFacesItAndStaysInTheField()
	{
		Player(1);
		monsterrot rot = Add<monsterrot>("monsterrot2");
		Engine.Frame();
		// A tap up and to the right sets the saved heading angle to 45 degrees and flips the
		// rotator. A quaternion y of 1 is a half turn about the Y axis.
		Engine.Click(new Vector3(1, 1, 0));
		Engine.Frame();
		Assert.Equal(45f, PlayerPrefs.GetFloat("ang"), 3);
		Assert.Equal(1f, rot.transform.localRotation.y, 3);
		// About 60 frames carry the creature onto the tap point, checked to one decimal.
		Engine.Frame(60);
		Assert.Equal(1f, player.transform.localPosition.x, 1);
		Assert.Equal(1f, player.transform.localPosition.y, 1);

		// A tap far to the left is never reached: x stops at -3.4 and the rotator turns back to a
		// y of 0.
		Engine.Click(new Vector3(-9, 1, 0));
		Engine.Frame(300);
		Assert.Equal(-3.4f, player.transform.localPosition.x, 3);
		Assert.Equal(0f, rot.transform.localRotation.y, 3);

		// A tap at y -3.8 leaves x at -3.4 after 100 frames, so such a low tap does not steer the
		// creature.
		Engine.Click(new Vector3(0, -3.8f, 0));
		Engine.Frame(100);
		Assert.Equal(-3.4f, player.transform.localPosition.x, 3);
	}

	/// <summary>
	/// Each row raises one stop flag after the first frame; while it is set, a tap does not move
	/// the creature at all.
	/// </summary>
	[Theory]
	[InlineData("revivalstop")]
	[InlineData("bosstriple")]
	[InlineData("herostop")]
	public void TheCreatureHaltsWhileStopped(string flag)
	{
		Player(1);
		Engine.Frame();
		PlayerPrefs.SetInt(flag, 1);
		Engine.Click(new Vector3(1, 0, 0));
		Engine.Frame(60);
		Assert.Equal(0f, player.transform.localPosition.x);
	}

	// Frames while the creature heads right: how far back of the contact point it goes.
	float LeastXAfter(GameObject other)
	{
		Engine.Frame();
		Engine.Click(new Vector3(3, 0, 0));
		// Twenty frames of travel toward x 3 give the creature rightward motion before the
		// contact.
		Engine.Frame(20);
		Engine.Touch(player, other);
		// The contact x seeds the running minimum, so a creature that never moves left yields 0.
		float x = player.transform.localPosition.x, least = x;
		for (int i = 0; i < 200; i++)
		{
			Engine.Frame();
			least = System.Math.Min(least, player.transform.localPosition.x);
		}
		// Positive by how far the contact pushed the creature back to the left.
		return x - least;
	}

	[Fact]
	public void ContactsBounceTheCreatureButABossStunOnlyHoldsIt()
	{
		Player(1, 0, 30);
		Engine.Prefab("Prefabs/skill/bossskill/bossstuneffect", typeof(skilldelete));
		GameObject stun = Obj("bossstun(Clone)", typeof(BoxCollider2D), typeof(skilldelete));
		// A boss stun contact gives no knockback and leaves bosstriple unset, and the creature
		// still reaches x 3.
		Assert.Equal(0f, LeastXAfter(stun));
		Assert.Equal(0, Pref("bosstriple"));
		Assert.Equal(3f, player.transform.localPosition.x, 1);

		Engine.Reset();
		Player(1);
		// An ordinary enemy contact must push the creature back by more than 0.3 units.
		Assert.True(LeastXAfter(Enemy("stage_1/moss", 5, 5)) > 0.3f);
	}

	[Fact]
	public void ASwampSlowsAndATrapHoldsTheCreature()
	{
		Player(1);
		Manager(player);
		GameObject swamp = Obj("mapswamp(Clone)", typeof(BoxCollider2D), typeof(mapswamp));
		// With slowbool on, the swamp contact below is expected to halve the pace.
		swamp.GetComponent<mapswamp>().slowbool = true;
		Engine.Frame();
		Engine.Click(new Vector3(3, 0, 0));
		Engine.Frame();
		Engine.Touch(player, swamp);
		Engine.Frame(20);
		// One full-speed frame of 0.035 followed by 20 frames at 0.0175 gives about 0.385, checked
		// to two decimals.
		Assert.Equal(0.035f + 20 * 0.0175f, player.transform.localPosition.x, 2);

		GameObject trap = Obj("trap(Clone)", typeof(SpriteRenderer), typeof(AudioSource), typeof(BoxCollider2D), typeof(trap));
		Engine.Frame();
		// trapstop is set after the trap's first frame. The position read right after the contact
		// must not change over the next 30 frames.
		trap.GetComponent<trap>().trapstop = true;
		Engine.Touch(player, trap);
		float x = player.transform.localPosition.x;
		Engine.Frame(30);
		Assert.Equal(x, player.transform.localPosition.x);
	}

	/// <summary>
	/// Builds the stage-1 creature and enemies, then returns the GM_ingame made for that player.
	/// </summary>
	GM_ingame Stage1()
	{
		Player(1);
		Stage1Enemies();
		return Manager(player);
	}

	[Fact]
	public void WavesSpawnTheStagesEnemiesAwayFromTheCreatureAtMostFiveAtATime()
	{
		GM_ingame gm = Stage1();
		// Two frames beyond 4 * 60 allow for start-up; by then a single moss has spawned.
		Engine.Frame(4 * 60 + 2);
		Assert.Equal("moss(Clone)", Children(gm._enermy).Single().name);
		// After 40 * 60 more frames the count is capped at five. Every enemy must be more than one
		// unit from the creature.
		Engine.Frame(40 * 60);
		GameObject[] enemies = Children(gm._enermy);
		Assert.Equal(5, enemies.Length);
		Assert.All(enemies, e => Assert.True(Vector3Distance(e.transform.localPosition, player.transform.localPosition) > 1));
	}

	/// <summary>
	/// Distance in the x-y plane only, so differing z depths do not count.
	/// </summary>
	static float Vector3Distance(Vector3 a, Vector3 b) { return Mathf.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y)); }

	[Fact]
	public void EachSpawnComesFromTheWaveTheKillsHaveReached()
	{
		GM_ingame gm = Stage1();
		PlayerPrefs.SetInt("enermykill", 100);
		// Each entry lists the enemy names one spawn may be drawn from, in wave order; the last
		// two entries hold the same names.
		string[][] waves = {
			new[] { "moss" }, new[] { "moss", "bug" }, new[] { "moss", "bug", "worm" }, new[] { "bug", "worm", "amoeba" },
			new[] { "worm", "amoeba", "spider" }, new[] { "amoeba", "spider", "centipede" }, new[] { "spider", "centipede", "frog" },
			new[] { "centipede", "frog", "plant" }, new[] { "frog", "plant" }, new[] { "frog", "plant" } };
		foreach (string[] wave in waves)
		{
			// Wait up to 300 frames for a lone spawn and check it belongs to the current wave.
			// Destroying it lets the next spawn be seen alone.
			Until(() => Children(gm._enermy).Length == 1, 300);
			GameObject e = Children(gm._enermy)[0];
			Assert.Contains(e.name.Replace("(Clone)", ""), wave);
			// wave == waves[9] compares array references, so only the last entry expects the
			// warning, even though waves[8] holds the same names.
			Assert.Equal(wave == waves[9] ? 1 : 0, Count("warning(Clone)"));
			UnityEngine.Object.Destroy(e);
			Engine.Frame();
		}
		// After the tenth spawn, 600 quiet frames must pass with no further enemy.
		Engine.Frame(600);
		Assert.Empty(Children(gm._enermy));
	}

	[Fact]
	public void TheFinalStagePlacesTheHeroInsteadOfWaves()
	{
		// With 11 as Player's first argument, 20 * 60 frames place exactly one Hero. The manager's
		// ui holds one child and no wave enemy appears.
		Player(11);
		Engine.Prefab("Prefabs/enermy/stage_10/Hero");
		Engine.Prefab("Prefabs/enermy/stage_10/maid", typeof(enermy));
		GM_ingame gm = Manager(player);
		Engine.Frame(20 * 60);
		Assert.Equal(1, Count("Hero(Clone)"));
		Assert.Single(Children(gm._ui));
		Assert.Empty(Children(gm._enermy));
	}

	[Fact]
	public void ContactsHurtTheEnemyUntilItDiesAndPaysOut()
	{
		Player(1);
		Tokens();
		Engine.Frame();
		GameObject moss = Enemy("stage_1/moss");
		enermy e = moss.GetComponent<enermy>();
		Engine.Touch(player, moss);
		// The assertions imply the moss starts at 100 hp, so one contact deals 17 to 22 damage,
		// and enermyPain records exactly that amount.
		Assert.InRange(e.Hp, 100 - 22, 100 - 17);
		Assert.Equal(100 - e.Hp, Pref("enermyPain"));
		// The hit shows one damage popup under the object tagged enermydmg.
		Assert.Single(Children(GameObject.FindWithTag("enermydmg").transform));
		PlayerPrefs.SetInt("enermykill", 3);
		// Touch until the moss is destroyed, at most 10 times. A destroyed Unity object tests
		// false, which ends the loop.
		Until(() => { Engine.Touch(player, moss); return !moss; }, 10);
		// The kill raises the preset count from 3 to 4. It also drops one death effect, two small
		// exp tokens and one to three small energy tokens.
		Assert.Equal(4, Pref("enermykill"));
		Assert.Equal(1, Count("enermydie2(Clone)"));
		Assert.Equal(2, Count("exp_0(Clone)"));
		Assert.InRange(Count("energy_0(Clone)"), 1, 3);
	}

	[Theory]
	[InlineData(1, "scar")]
	[InlineData(2, "smash")]
	[InlineData(3, "tripleattack")]
	[InlineData(4, "stun")]
	public void AttackSkillsAddTheirDamageAndEffect(int skill, string effect)
	{
		Player(1, 0, 20);
		Engine.Frame();
		enermy e = Enemy("stage_2/rabbit").GetComponent<enermy>();
		// The skill number written here changes what the next contact adds.
		PlayerPrefs.SetInt("attackskill", skill);
		Engine.Touch(player, e.gameObject);
		Assert.Equal(1, Count(effect + "(Clone)"));
		// Expected bonus per skill: 1 adds dex * 3, 2 adds str * 5, 3 adds str * 3 + dex * 3, and
		// 4 adds str * 3.
		int str = creature.Str, dex = creature.Dex, bonus = skill == 1 ? dex * 3 : skill == 2 ? str * 5 : skill == 3 ? str * 3 + dex * 3 : str * 3;
		// The rabbit starts at 1400 hp. 125 comes off the expected damage for every skill except
		// the stun.
		int armour = skill == 4 ? 0 : 125;
		// Base damage may vary by 10 percent either way. For example, with Dmg 100, skill 2 and
		// str 10, the hp lost must lie between 90 + 50 - 125 and 110 + 50 - 125.
		Assert.InRange(1400 - e.Hp, (int)(creature.Dmg * 0.9f) + bonus - armour, (int)(creature.Dmg * 1.1f) + bonus - armour);
		int hp = e.Hp;
		Engine.Frame(80);
		// Within 80 frames only scar takes a further hemorrhagedmg off, once; the other skills
		// leave hp where the hit put it.
		if (skill == 1) Assert.Equal(hp - creature.hemorrhagedmg, e.Hp);
		else Assert.Equal(hp, e.Hp);
		// Only the stun sets stunbool and zeroes the rabbit's damage of 220, and 60 more frames
		// restore it.
		Assert.Equal(skill == 4, e.stunbool);
		Assert.Equal(skill == 4 ? 0 : 220, e.Dmg);
		Engine.Frame(60);
		Assert.Equal(220, e.Dmg);
	}

	[Fact]
	public void PoisonTicksAndTheStackPassiveExplodesOnTheSixthHit()
	{
		// Both passive flags are on before the creature is built. Poison must then take poisondmg
		// once within 70 frames and show one poison effect.
		PlayerPrefs.SetInt("poision1", 1);
		PlayerPrefs.SetInt("stack1", 1);
		Player(1, 0, 20);
		Engine.Frame();
		enermy e = Enemy("stage_2/rabbit").GetComponent<enermy>();
		Engine.Touch(player, e.gameObject);
		int hp = e.Hp;
		Engine.Frame(70);
		Assert.Equal(hp - creature.poisondmg, e.Hp);
		Assert.Equal(1, Count("poison(Clone)"));
		// The first contact plus these four make five hits with no explosion; the sixth contact
		// triggers exactly one.
		for (int i = 0; i < 4; i++) Engine.Touch(player, e.gameObject);
		Assert.Equal(0, Count("stackexplosion(Clone)"));
		Engine.Touch(player, e.gameObject);
		Assert.Equal(1, Count("stackexplosion(Clone)"));
	}

	[Theory]
	[InlineData("fireball", 0, 0)]
	[InlineData("lightning", 29, 0)]
	[InlineData("earthquake", 0, 18)]
	public void SpellsDealTheirDamageAndLightningAndEarthquakeWeaken(string spell, int dmgCut, int armCut)
	{
		Player(1);
		Engine.Frame();
		enermy e = Enemy("stage_2/stagbeetle").GetComponent<enermy>();
		// The component type is looked up by the spell's name in the game assembly, so each row
		// needs a class with exactly that name.
		GameObject s = Obj(spell + "(Clone)", typeof(BoxCollider2D), System.Type.GetType(spell + ", game"));
		Engine.Frame();
		// BoxCollider2D is not a MonoBehaviour, so the spell script is the one found. dynamic
		// reads its Dmg member after one frame.
		int dmg = ((dynamic)s.GetComponent<MonoBehaviour>()).Dmg;
		Engine.Touch(e.gameObject, s);
		// The stagbeetle starts at 1000 hp, 145 damage and 90 armour. A frame after the hit,
		// lightning has cut damage by 29 and earthquake has cut armour by 18; fireball changes
		// neither.
		Assert.Equal(1000 - dmg, e.Hp);
		Engine.Frame();
		Assert.Equal(145 - dmgCut, e.Dmg);
		Assert.Equal(90 - armCut, e.Arm);
	}

	[Theory]
	[InlineData(0, 5)]
	[InlineData(1, 7)]
	public void TheExpBuffAddsTenPercent(int buff, int smallTokens)
	{
		Player(1, 0, 30);
		Tokens();
		Engine.Frame();
		// With expbuff 0 or 1, the kill drops two exp_1 tokens either way, plus five or seven
		// exp_0 tokens.
		PlayerPrefs.SetInt("expbuff", buff);
		GameObject amoeba = Enemy("stage_1/amoeba");
		Until(() => { Engine.Touch(player, amoeba); return !amoeba; }, 10);
		Assert.Equal(2, Count("exp_1(Clone)"));
		Assert.Equal(smallTokens, Count("exp_0(Clone)"));
	}

	/// <summary>
	/// Prefabs the death sequence instantiates; tests that reach zero hp call this first.
	/// </summary>
	void DeathPrefabs()
	{
		Engine.Prefab("Prefabs/UI/you", typeof(SpriteRenderer), typeof(uiyoudie));
		Engine.Prefab("Prefabs/UI/die", typeof(SpriteRenderer), typeof(uiyoudie));
		Engine.Prefab("Prefabs/UI/ingame_black");
	}

	[Fact]
	public void EnemiesHurtTheCreatureAndAFatalHitEndsTheLevel()
	{
		Player(1, 0, 20);
		DeathPrefabs();
		Engine.Frame();
		GameObject moss = Enemy("stage_1/moss");
		Engine.Touch(player, moss);
		// A moss contact costs 1 to 3 hp, shows one popup under _monsterdmg and plays the
		// creature's sound once.
		Assert.InRange(creature.MaxHp - creature.Hp, 1, 3);
		Assert.Single(Children(creature._monsterdmg));
		Assert.Equal(1, player.GetComponent<AudioSource>().plays);

		// These presets make the fatal hit's effect visible: the kill count goes from 9 to 4 and
		// resultbutton from 1 to 0.
		PlayerPrefs.SetInt("enermykill", 9);
		PlayerPrefs.SetInt("resultbutton", 1);
		// A duke contact is fatal: hp clamps to 0 and time stops.
		Engine.Touch(player, Enemy("stage_10/duke"));
		Assert.Equal(0, creature.Hp);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(4, Pref("enermykill"));
		Assert.Equal(0, Pref("resultbutton"));
		Assert.Equal(1, Count("you(Clone)"));
		Assert.Equal(1, Count("ingame_black(Clone)"));
		// The result level must not load by frame 199, but must be loaded by frame 201.
		Engine.Frame(199);
		Assert.Equal("", Application.loadedLevelName);
		Engine.Frame(2);
		Assert.Equal("8_result", Application.loadedLevelName);
	}

	[Fact]
	public void TheRevivalPassiveRevivesOnceWithFourSecondsOfInvincibility()
	{
		// revival1 is on before the creature is built. body sits under the rotator so its blinking
		// can be read.
		PlayerPrefs.SetInt("revival1", 1);
		Player(1, 0, 20);
		DeathPrefabs();
		Engine.Prefab("Prefabs/skill/revival");
		GameObject body = Obj("body", typeof(SpriteRenderer), typeof(invincible));
		body.transform.parent = creature._monsterrot;
		Engine.Frame();
		Engine.Touch(player, Enemy("stage_10/duke"));
		// The first fatal hit revives the creature at 30 percent of max hp, truncated. Time keeps
		// running, and both invincible and revivalstop are set.
		Assert.Equal((int)(creature.MaxHp * 0.3f), creature.Hp);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(1, Pref("invincible"));
		Assert.Equal(1, Pref("revivalstop"));
		int hp = creature.Hp;
		// A second duke contact during invincibility costs nothing.
		Engine.Touch(player, Enemy("stage_10/duke"));
		Assert.Equal(hp, creature.Hp);
		Engine.Frame(30);
		Assert.True(body.GetComponent<SpriteRenderer>().color.a < 1);
		Engine.Frame(100);
		// After 130 frames in all, a revival effect is a child of the player and revivalstop is
		// cleared. Invincibility ends by 250 frames.
		Assert.Single(Children(player.transform), g => g.name == "revival(Clone)");
		Assert.Equal(0, Pref("revivalstop"));
		Engine.Frame(120);
		Assert.Equal(0, Pref("invincible"));
		Assert.False(creature.invinciblebool);
		// Revival works once: the next fatal hit ends the level.
		Engine.Touch(player, Enemy("stage_10/duke"));
		Assert.Equal(0, creature.Hp);
		Assert.Equal(0f, Time.timeScale);
	}

	[Fact]
	public void TokensFlyToTheBarsAndRaiseLevelAndPoints()
	{
		Player(1);
		Tokens();
		Engine.Prefab("Prefabs/effect/expeffect_0", typeof(SpriteRenderer), typeof(effectexp));
		Engine.Prefab("Prefabs/effect/energyeffect_0", typeof(SpriteRenderer), typeof(effectenergy));
		Engine.Frame();
		// Starting from exp 95, one exp_0 token must leave level 2 with exp 5 and one point.
		// energy_1 ends at 5 and accumulatepoint at 2.
		PlayerPrefs.SetInt("exp_1", 95);
		PlayerPrefs.SetInt("energy_1", 5);
		UnityEngine.Object.Instantiate(Resources.Load("Prefabs/effect/exp_0"), new Vector3(0, 0, -3), Quaternion.identity);
		UnityEngine.Object.Instantiate(Resources.Load("Prefabs/effect/energy_1"), new Vector3(0, 0, -3), Quaternion.identity);
		// Wait until both tokens have flown off and been destroyed, then run one more frame for
		// the level-up.
		Until(() => Count("exp_0(Clone)") + Count("energy_1(Clone)") == 0, 600);
		Engine.Frame();
		Assert.Equal(2, Pref("level_1"));
		Assert.Equal(5, Pref("exp_1"));
		Assert.Equal(1, Pref("point_1"));
		Assert.Equal(5, Pref("energy_1"));
		Assert.Equal(2, Pref("accumulatepoint_1"));
		Assert.Equal(1, Count("levelup(Clone)"));
		Assert.Equal(1, Count("up(Clone)"));
		// The level-up refills hp to the new maximum, 8 * 10 + 6 * 50 = 380.
		Assert.Equal(creature.MaxHp, creature.Hp);
		Assert.Equal(8 * 10 + 6 * 50, creature.MaxHp);
		// Forty frames later no exp bar flash remains.
		Engine.Frame(40);
		Assert.Equal(0, Count("expeffect_0(Clone)"));
	}

	[Fact]
	public void ATokenNeverWrapsTheSavedExpRoundToANegativeTotal()
	{
		Slot(1);
		Tokens();
		// The exp_7 token's amount takes 2,100,000,000 past int.MaxValue (2,147,483,647). The
		// saved total must stop at the maximum rather than wrap negative.
		PlayerPrefs.SetInt("exp_1", 2100000000);
		UnityEngine.Object.Instantiate(Resources.Load("Prefabs/effect/exp_7"), new Vector3(0, 0, -3), Quaternion.identity);
		Until(() => Count("exp_7(Clone)") == 0, 600);
		Assert.Equal(int.MaxValue, Pref("exp_1"));
	}

	[Fact]
	public void TheBarFlashesShowTheSavedFill()
	{
		Slot(1);
		PlayerPrefs.SetInt("exp_1", 500);
		PlayerPrefs.SetInt("level_1", 2);
		PlayerPrefs.SetInt("energy_1", 35);
		PlayerPrefs.SetInt("accumulatepoint_1", 2);
		GameObject exp = Add<effectexp>("expeffect_0(Clone)", typeof(SpriteRenderer)).gameObject;
		GameObject energy = Add<effectenergy>("energyeffect_0(Clone)", typeof(SpriteRenderer)).gameObject;
		// The saved exp 500 at level 2 and energy 35 give flashes with x scales of about 0.62 and
		// 0.5, and the exp flash has alpha 0.95. The frame also raises accumulatepoint from 2 to
		// 3.
		Engine.Frame();
		Assert.Equal(0.62f, exp.transform.localScale.x, 2);
		Assert.Equal(0.5f, energy.transform.localScale.x, 2);
		Assert.Equal(3, Pref("accumulatepoint_1"));
		Assert.Equal(0.95f, exp.GetComponent<SpriteRenderer>().color.a, 2);
	}

	[Fact]
	public void BubblesHealTheCreatureAndComeEveryThirtySeconds()
	{
		Player(1);
		// The kind of bubble that appears is not fixed, so the heal checks below branch on the
		// spawned name.
		foreach (string b in new[] { "hpbubble_0", "hpbubble_1", "mpbubble_0", "mpbubble_1" })
			Engine.Prefab("Prefabs/UI/" + b, typeof(BoxCollider2D), typeof(uibubble));
		Manager(player);
		// The single bubble must exist by 30 * 60 + 2 frames.
		Engine.Frame(30 * 60 + 2);
		GameObject bubble = Engine.Objects.Single(g => g.GetComponent<uibubble>());
		Engine.Frame();
		// An mpcost of 100 and hp of 10 set a low baseline; the expected mp after the cost is 20.
		PlayerPrefs.SetInt("mpcost", 100);
		creature.Hp = 10;
		Engine.Frame();
		Engine.Touch(player, bubble);
		// The touched bubble is destroyed, yet its name still feeds the expected values.
		Assert.False(bubble);
		string name = bubble.name;
		// hpbubble_0 heals 31 and hpbubble_1 heals 62; mpbubble_0 restores 30 and mpbubble_1
		// restores 60. The other stat stays put.
		int heal = name.StartsWith("hpbubble_0") ? 31 : name.StartsWith("hpbubble_1") ? 62 : 0;
		Assert.Equal(10 + heal, creature.Hp);
		int mp = name.StartsWith("mpbubble_0") ? 30 : name.StartsWith("mpbubble_1") ? 60 : 0;
		Assert.Equal(20 + mp, creature.Mp);
		// The effect name is the two-letter stat prefix plus up(Clone), for example hpup(Clone).
		Assert.Equal(1, Count(name.Substring(0, 2) + "up(Clone)"));
	}

	[Fact]
	public void KeysAreCollectedUpToThreeAndABoxSpendsOneForTokens()
	{
		Player(1);
		Tokens();
		Engine.Prefab("Prefabs/UI/key", typeof(BoxCollider2D), typeof(AudioSource), typeof(uikey));
		GameObject[] icons = new GameObject[3];
		for (int i = 0; i < 3; i++) icons[i] = Add<uismallkey>("key_" + i, typeof(SpriteRenderer)).gameObject;
		foreach (GameObject icon in icons) icon.GetComponent<uismallkey>()._key = new Sprite();
		// Starting from two keys, two pickups cap the count at three.
		PlayerPrefs.SetInt("keynumber_1", 2);
		for (int k = 0; k < 2; k++)
		{
			GameObject key = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/UI/key"), new Vector3(1, 1, 0), Quaternion.identity);
			Engine.Frame();
			Engine.Touch(player, key);
			// Each key must be gone within 60 frames of the touch.
			Until(() => !key, 60);
		}
		Assert.Equal(3, Pref("keynumber_1"));
		Assert.NotNull(icons[2].GetComponent<SpriteRenderer>().sprite);

		uibox box = Add<uibox>("box(Clone)", typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(AudioSource));
		box.boxopen = new Sprite();
		Engine.Frame();
		// Opening spends one key, swaps in the open sprite and drops seven energy_1 and five exp_2
		// tokens at once. The third icon clears on the next frame, and the box is gone within 125
		// frames.
		Engine.Touch(player, box.gameObject);
		Assert.Equal(2, Pref("keynumber_1"));
		Assert.Same(box.boxopen, box.GetComponent<SpriteRenderer>().sprite);
		Assert.Equal(7, Count("energy_1(Clone)"));
		Assert.Equal(5, Count("exp_2(Clone)"));
		Engine.Frame();
		Assert.Null(icons[2].GetComponent<SpriteRenderer>().sprite);
		Engine.Frame(125);
		Assert.False(box);
	}

	[Fact]
	public void ABoxWithoutAKeyStaysShutAndUntouchedKeysVanish()
	{
		Player(1);
		Tokens();
		uibox box = Add<uibox>("box(Clone)", typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(AudioSource));
		box.boxopen = new Sprite();
		uikey key = Add<uikey>("key(Clone)", typeof(BoxCollider2D), typeof(AudioSource));
		Engine.Frame();
		// With no keys saved, touching the box leaves its sprite null and drops nothing.
		Engine.Touch(player, box.gameObject);
		Assert.Null(box.GetComponent<SpriteRenderer>().sprite);
		Assert.Equal(0, Count("exp_2(Clone)"));
		// After 7 * 60 + 2 frames both the box and the untouched key are destroyed, and the count
		// stays 0.
		Engine.Frame(7 * 60 + 2);
		Assert.False(box);
		Assert.False(key);
		Assert.Equal(0, Pref("keynumber_1"));
	}

	[Fact]
	public void TheTutorialOpensOnANewSlotAndItsPagesTurnUntilItCloses()
	{
		Player(1);
		// A tutorial flag of 1 makes the manager show page 1 and pause time.
		PlayerPrefs.SetInt("tutorial", 1);
		GameObject tutorial = Engine.Prefab("Prefabs/tutorial", typeof(SpriteRenderer), typeof(uitutorial));
		tutorial.tag = "tutorial";
		uitutorial pages = tutorial.GetComponent<uitutorial>();
		pages.tu1 = new Sprite(); pages.tu3 = new Sprite();
		Manager(player);
		// Tapping the tu3 button jumps straight to page 3; next then advances one page per tap.
		Obj("loading", typeof(uiloading));
		GameObject next = Obj("next", typeof(uitutorialnum));
		GameObject third = Obj("tu3", typeof(uitutorialnum));
		Engine.Frame(2);
		GameObject shown = Find("tutorial(Clone)");
		Assert.Equal(1, Pref("tutorialnum"));
		Assert.Same(pages.tu1, shown.GetComponent<SpriteRenderer>().sprite);
		Assert.Equal(0f, Time.timeScale);
		Engine.Tap(third);
		Engine.Frame();
		Assert.Same(pages.tu3, shown.GetComponent<uitutorial>().GetComponent<SpriteRenderer>().sprite);
		for (int page = 4; page <= 6; page++)
		{
			Engine.Tap(next);
			Engine.Frame();
			Assert.Equal(page, Pref("tutorialnum"));
		}
		// 300 frames on the last page keep time paused. Only the next tap ends the tutorial: it
		// clears the flag, destroys the page and resumes time.
		Engine.Frame(300);
		Assert.Equal(0f, Time.timeScale);
		Engine.Tap(next);
		Assert.Equal(0, Pref("tutorial"));
		Assert.False(shown);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void TheLoadingScreenPausesShowsATipAndAnimatesItsDots()
	{
		TextMesh tip = Obj("tip", typeof(TextMesh), typeof(uiloadingtip)).GetComponent<TextMesh>();
		uiloadingimage image = Add<uiloadingimage>("image", typeof(SpriteRenderer));
		Sprite[] tips = new Sprite[12];
		// Reflection fills tip_0 to tip_11 with distinct sprites, so the shown image can be
		// matched to the tipnum index.
		for (int i = 0; i < 12; i++) typeof(uiloadingimage).GetField("tip_" + i).SetValue(image, tips[i] = new Sprite());
		TextMesh now = Add<TextMesh>("now", typeof(uiloadingnow));
		GameObject loading = Obj("loading", typeof(uiloading));
		Engine.Frame();
		Assert.Equal(0f, Time.timeScale);
		// The saved tipnum picks which of the twelve sprites is shown, so it must lie in 0 to 11.
		Assert.Same(tips[Pref("tipnum")], image.GetComponent<SpriteRenderer>().sprite);
		Assert.False(string.IsNullOrEmpty(tip.text));
		Assert.Equal("now loading", now.text);
		// After 21 frames one dot is appended.
		Engine.Frame(21);
		Assert.Equal("now loading .", now.text);
		// Within 300 more frames the loading object destroys itself and time resumes.
		Engine.Frame(300);
		Assert.False(loading);
		Assert.Equal(1f, Time.timeScale);
	}
}
