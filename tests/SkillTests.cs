/*
 * Tests the skill bar, the buffs and the spells against a creature built by SceneTest. Buttons
 * saves the numbers for three skill slots and adds a button for each, wired to the player when
 * there is one. SkillPrefabs registers the effect prefabs that casting instantiates. Casting reads
 * and writes shared PlayerPrefs flags such as armbuff, mpcost and attackskill, and the tests check
 * those flags alongside the creature's stats.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SkillTests : SceneTest
{
	/// <summary>
	/// Each button reads its skill number from skillNnumber_1 by its index. It gets a null monster
	/// when no Player has been built, so callers without a Player wire one in themselves.
	/// </summary>
	skill[] Buttons(int s0, int s1 = 1, int s2 = 0)
	{
		PlayerPrefs.SetInt("skill0number_1", s0);
		PlayerPrefs.SetInt("skill1number_1", s1);
		PlayerPrefs.SetInt("skill2number_1", s2);
		skill[] buttons = new skill[3];
		for (int i = 0; i < 3; i++)
		{
			buttons[i] = Add<skill>("skill_" + i, typeof(SpriteRenderer), typeof(BoxCollider2D));
			buttons[i].GetComponent<BoxCollider2D>().isTrigger = true;
			buttons[i]._monster = player ? player.transform : null;
			buttons[i]._lock = new Sprite(); buttons[i]._skillnull = new Sprite(); buttons[i]._fire = new Sprite(); buttons[i]._armbuff = new Sprite();
		}
		return buttons;
	}

	static void SkillPrefabs()
	{
		foreach (string buff in new[] { "shield", "sword", "staff", "expbuff", "allbuff" })
			Engine.Prefab("Prefabs/skill/" + buff, typeof(SpriteRenderer), typeof(buffeffect));
		Engine.Prefab("Prefabs/skill/aura", typeof(SpriteRenderer), typeof(aura));
		Engine.Prefab("Prefabs/skill/fireball", typeof(BoxCollider2D), typeof(fireball));
		Engine.Prefab("Prefabs/skill/tornado", typeof(BoxCollider2D), typeof(tornado));
		Engine.Prefab("Prefabs/skill/heal", typeof(SpriteRenderer), typeof(effectdelete));
	}

	[Fact]
	public void TheSlotsShowTheirSkillsAndABuffCastRaisesTheStatForTwentySeconds()
	{
		// At level 30 the creature has enough mana to cast. Slot numbers 7, 1 and 0 show the arm
		// buff, an empty slot and a lock.
		Player(1, 0, 30);
		SkillPrefabs();
		skill[] buttons = Buttons(7, 1, 0);
		Engine.Frame(2);
		Assert.Same(buttons[0]._armbuff, buttons[0].GetComponent<SpriteRenderer>().sprite);
		Assert.Same(buttons[1]._skillnull, buttons[1].GetComponent<SpriteRenderer>().sprite);
		Assert.Same(buttons[2]._lock, buttons[2].GetComponent<SpriteRenderer>().sprite);
		int arm = creature.Arm, mp = creature.Mp;

		Engine.Tap(buttons[0].gameObject);
		Assert.Equal(1, Pref("armbuff"));
		Engine.Frame();
		// The buff multiplies arm by 1.1 and truncates, costs 200 mana, adds a blue aura and a
		// half-scale shield. The shield rises 0.015 per frame, and the label's alpha is over 1
		// after 60 frames.
		Assert.Equal((int)(arm * 1.1f), creature.Arm);
		Assert.Equal(mp - 200, creature.Mp);
		GameObject aura = player.transform.FindChild("aura(Clone)").gameObject;
		Assert.Equal(new Color(0, 0, 1, 1), aura.GetComponent<SpriteRenderer>().color);
		GameObject shield = player.transform.FindChild("shield(Clone)").gameObject;
		GameObject label = Obj("bufftext", typeof(SpriteRenderer), typeof(bufftext));
		Assert.Equal(0.5f, shield.transform.localScale.x);
		Engine.Frame(60);
		Assert.Equal(0.015f * 60, shield.transform.localPosition.y, 1);
		Assert.Equal(1.2f, label.GetComponent<SpriteRenderer>().color.a, 1);
		Engine.Frame(80);
		Assert.False(shield);
		Assert.False(label);
		// After 20 seconds arm drops back to its old value, the flag clears and the aura is
		// destroyed.
		Engine.Frame(20 * 60);
		Assert.Equal(arm, creature.Arm);
		Assert.Equal(0, Pref("armbuff"));
		Assert.False(aura);
	}

	[Fact]
	public void ACastNeedsMoreManaThanItsCost()
	{
		Slot(1);
		SkillPrefabs();
		skill[] buttons = Buttons(3);
		player = Obj("0_Monster");
		buttons[0]._monster = player.transform;
		// The cost is 60, so exactly 60 mana refuses the cast and writes no mpcost, while 61
		// allows it.
		PlayerPrefs.SetInt("mp_1", 60);
		Engine.Frame();
		Engine.Tap(buttons[0].gameObject);
		Assert.Equal(0, Count("fireball(Clone)"));
		Assert.False(PlayerPrefs.HasKey("mpcost"));
		PlayerPrefs.SetInt("mp_1", 61);
		Engine.Frame();
		Engine.Tap(buttons[0].gameObject);
		Assert.Equal(1, Count("fireball(Clone)"));
		Assert.Equal(60, Pref("mpcost"));
		// A button whose collider is not a trigger ignores taps.
		buttons[0].GetComponent<BoxCollider2D>().isTrigger = false;
		Engine.Tap(buttons[0].gameObject);
		Assert.Equal(1, Count("fireball(Clone)"));
	}

	[Theory]
	[InlineData(9, "dmgbuff")]
	[InlineData(10, "spbuff")]
	[InlineData(13, "allbuff")]
	[InlineData(18, "healing")]
	[InlineData(20, "avoid_1")]
	public void EachBuffChangesTheCreature(int number, string flag)
	{
		// Level 100 gives enough mana for any buff. The avoid prefab is registered bare because
		// only its presence is needed.
		Player(1, 0, 100);
		SkillPrefabs();
		Engine.Prefab("Prefabs/skill/avoid");
		skill[] buttons = Buttons(1, number, 0);
		Engine.Frame(2);
		int dmg = creature.Dmg, sp = creature.Sp, str = creature.Str;
		creature.Hp = 100;
		Engine.Tap(buttons[1].gameObject);
		Assert.Equal(1, Pref(flag));
		Engine.Frame();
		// The allbuff case scales str by 1.05, truncates it, then multiplies by 5. The other buffs
		// leave damage alone.
		Assert.Equal(flag == "dmgbuff" ? (int)(dmg * 1.1f) : flag == "allbuff" ? (int)(str * 1.05f) * 5 : dmg, creature.Dmg);
		Assert.Equal(flag == "spbuff" ? (int)(sp * 1.1f) : flag == "allbuff" ? 109 + 54 : sp, creature.Sp);
		Assert.Equal(flag == "healing" ? 100 + (int)(creature.MaxHp * 0.2f) : 100, creature.Hp);
		Assert.Equal(flag == "avoid_1", creature.avoidbool);
		if (flag == "avoid_1")
		{
			// While avoidbool is set, the duke's touch costs no hp.
			Engine.Touch(player, Enemy("stage_10/duke"));
			Assert.Equal(100, creature.Hp);
		}
	}

	[Fact]
	public void TheRegenerationPassiveHealsEveryTenSeconds()
	{
		// The passive flag is saved before the creature is built so that it applies from the
		// start. 602 frames covers the first ten-second tick, which heals 3% of MaxHp.
		PlayerPrefs.SetInt("regeneration1", 1);
		Player(1, 0, 30);
		Engine.Prefab("Prefabs/skill/regeneration", typeof(SpriteRenderer), typeof(effectdelete));
		Engine.Frame();
		creature.Hp = 100;
		Engine.Frame(10 * 60 + 2);
		Assert.Equal(100 + (int)(creature.MaxHp * 0.03f), creature.Hp);
		Assert.NotNull(player.transform.FindChild("regeneration(Clone)"));
	}

	[Fact]
	public void AnAttackSkillLastsOneHitItsEffectClearsIt()
	{
		Player(1, 0, 30);
		Engine.Prefab("Prefabs/skill/smash", typeof(SpriteRenderer), typeof(effectdelete));
		skill[] buttons = Buttons(8);
		Engine.Frame(2);
		Engine.Tap(buttons[0].gameObject);
		// Skill 8 arms attackskill 2. The next hit spawns one smash effect and resets the flag to
		// 0.
		Assert.Equal(2, Pref("attackskill"));
		Engine.Touch(player, Enemy("stage_2/rabbit"));
		Engine.Frame();
		Assert.Equal(1, Count("smash(Clone)"));
		Assert.Equal(0, Pref("attackskill"));
	}

	[Theory]
	[InlineData("fireball", 33, 0.8f)]
	[InlineData("tornado", 31, 0.8f)]
	[InlineData("blizzard", 35, 1f)]
	[InlineData("lightning", 58, 0.8f)]
	[InlineData("earthquake", 46, 0.8f)]
	public void SpellsTakeDamageFromTheSlotAndGrowWithEvolution(string spell, int dmg, float scale)
	{
		Slot(1, 0, 1, 2);
		PlayerPrefs.SetInt("sp_1", 10);
		PlayerPrefs.SetInt("str_1", 3);
		// The spell type is resolved by name from the game assembly. Evolution 2, sp 10 and str 3
		// fix the damage each spell computes.
		GameObject s = Obj(spell + "(Clone)", typeof(BoxCollider2D), System.Type.GetType(spell + ", game"));
		Engine.Frame();
		Assert.Equal(dmg, ((dynamic)s.GetComponent<MonoBehaviour>()).Dmg);
		Assert.Equal(scale, s.transform.localScale.x, 3);
	}

	[Fact]
	public void AFireballFliesAlongTheHeadingAndBurstsOnAnEnemy()
	{
		Player(1);
		SkillPrefabs();
		Engine.Frame();
		PlayerPrefs.SetFloat("ang", 90);
		GameObject ball = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefabs/skill/fireball"), new Vector3(0, 0, 0), Quaternion.identity);
		Engine.Frame(10);
		// At a heading of 90 the fireball moves 0.04 per frame straight up, so after 10 frames it
		// is at 0.4.
		Assert.Equal(0.4f, ball.transform.localPosition.y, 2);
		Assert.Equal(0f, ball.transform.localPosition.x, 3);
		Engine.Touch(ball, player);
		Assert.True(ball);
		enermy e = Enemy("stage_1/moss").GetComponent<enermy>();
		Engine.Touch(e.gameObject, ball);
		Assert.False(ball);
		Assert.Equal(1, Count("fireeffect(Clone)"));
		// Touching the player leaves the ball intact, but an enemy bursts it. The moss drops from
		// 100 to 100 - 25 = 75.
		Assert.Equal(100 - (7 * 3 + 4), e.Hp);
	}

	[Fact]
	public void ATornadoCastPassesThroughEveryEnemyInItsPath()
	{
		Player(1, 0, 30);
		SkillPrefabs();
		skill[] buttons = Buttons(5);
		Engine.Frame(2);
		PlayerPrefs.SetFloat("ang", 0);
		Engine.Tap(buttons[0].gameObject);
		GameObject t = Find("tornado(Clone)");
		Assert.Equal(100, Pref("mpcost"));
		Engine.Frame(30);
		// A heading of 0 moves the tornado along x at 0.04 per frame, reaching 1.2 after 30
		// frames.
		Assert.Equal(30 * 0.04f, t.transform.localPosition.x, 2);
		int dmg = t.GetComponent<tornado>().Dmg;
		Assert.Equal((int)(creature.Sp * 2.5f + 4 * 1.5f), dmg);
		enermy first = Enemy("stage_2/stagbeetle").GetComponent<enermy>(), second = Enemy("stage_2/stagbeetle").GetComponent<enermy>();
		Engine.Touch(first.gameObject, t);
		Engine.Touch(second.gameObject, t);
		// The tornado survives both hits, takes the same damage off each 1000-hp beetle and spawns
		// one hit effect per enemy. It is gone 30 frames later.
		Assert.True(t);
		Assert.Equal(1000 - dmg, first.Hp);
		Assert.Equal(1000 - dmg, second.Hp);
		Assert.Equal(2, Count("tornadoattack(Clone)"));
		Engine.Frame(30);
		Assert.False(t);
	}
}
