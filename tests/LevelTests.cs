using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
	[Theory]
	[InlineData(0, 310, 120, 30, 41, 7, "Prefabs/monster/slime/1_babyslime")]
	[InlineData(1, 200, 125, 34, 42, 7, "Prefabs/monster/bat/1_babybat")]
	[InlineData(2, 250, 131, 35, 40, 11, "Prefabs/monster/ghost/1_babyghost")]
	public void J10_TheCreatureIsBuiltFromTheSlotAndShowsItsBars(int type, int hp, int mp, int dmg, int arm, int sp, string prefab)
	{
		Player(1, type);
		TextMesh hptext = Add<TextMesh>("5_hptext", typeof(uihpmptext));
		TextMesh mptext = Add<TextMesh>("6_mptext", typeof(uihpmptext));
		Engine.Frame(2);
		Assert.Equal(hp, creature.MaxHp);
		Assert.Equal(mp, creature.MaxMp);
		Assert.Equal(dmg, creature.Dmg);
		Assert.Equal(arm, creature.Arm);
		Assert.Equal(sp, Pref("sp_1"));
		Assert.Equal(0.035f, PlayerPrefs.GetFloat("speed_1"));
		string clone = prefab.Substring(prefab.LastIndexOf('/') + 1) + "(Clone)";
		Assert.NotNull(creature._monsterrot.FindChild(clone));
		Assert.Equal(hp.ToString(), hptext.text);
		Assert.Equal(mp.ToString(), mptext.text);
		Assert.Equal(1f, creature.Hpbar.transform.localScale.x);

		PlayerPrefs.SetInt("mpcost", 50);
		Engine.Frame();
		Assert.Equal(mp - 50, Pref("mp_1"));
		Assert.Equal(0.58f, creature.Mpbar.transform.localScale.x, 1);
		Engine.Frame(60);
		Assert.Equal(mp - 50 + (int)(mp * 0.05f), Pref("Mptext"));
	}

	[Fact]
	public void J10_SpeedGrowsWithDexterityUpToTheCreaturesCap()
	{
		Player(1, 1, 40);
		Engine.Frame();
		Assert.Equal(0.043f, PlayerPrefs.GetFloat("speed_1"), 4);
		Engine.Reset();
		Player(1, 1, 300);
		Engine.Frame();
		Assert.Equal(0.055f, PlayerPrefs.GetFloat("speed_1"), 4);
	}

	[Fact]
	public void J11_TheCreatureStepsToATapFacesItAndStaysInTheField()
	{
		Player(1);
		monsterrot rot = Add<monsterrot>("monsterrot2");
		Engine.Frame();
		Engine.Click(new Vector3(1, 1, 0));
		Engine.Frame();
		Assert.Equal(45f, PlayerPrefs.GetFloat("ang"), 3);
		Assert.Equal(1f, rot.transform.localRotation.y, 3);
		Engine.Frame(60);
		Assert.Equal(1f, player.transform.localPosition.x, 1);
		Assert.Equal(1f, player.transform.localPosition.y, 1);

		Engine.Click(new Vector3(-9, 1, 0));
		Engine.Frame(300);
		Assert.Equal(-3.4f, player.transform.localPosition.x, 3);
		Assert.Equal(0f, rot.transform.localRotation.y, 3);

		Engine.Click(new Vector3(0, -3.8f, 0));
		Engine.Frame(100);
		Assert.Equal(-3.4f, player.transform.localPosition.x, 3);
	}

	[Theory]
	[InlineData("revivalstop")]
	[InlineData("bosstriple")]
	[InlineData("herostop")]
	public void J11_TheCreatureHaltsWhileStopped(string flag)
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
		Engine.Frame(20);
		Engine.Touch(player, other);
		float x = player.transform.localPosition.x, least = x;
		for (int i = 0; i < 200; i++)
		{
			Engine.Frame();
			least = System.Math.Min(least, player.transform.localPosition.x);
		}
		return x - least;
	}

	[Fact]
	public void J11_ContactsBounceTheCreatureButABossStunOnlyHoldsIt()
	{
		Player(1, 0, 30);
		Engine.Prefab("Prefabs/skill/bossskill/bossstuneffect", typeof(skilldelete));
		GameObject stun = Obj("bossstun(Clone)", typeof(BoxCollider2D), typeof(skilldelete));
		Assert.Equal(0f, LeastXAfter(stun));
		Assert.Equal(0, Pref("bosstriple"));
		Assert.Equal(3f, player.transform.localPosition.x, 1);

		Engine.Reset();
		Player(1);
		Assert.True(LeastXAfter(Enemy("stage_1/moss", 5, 5)) > 0.3f);
	}

	[Fact]
	public void J11_ASwampSlowsAndATrapHoldsTheCreature()
	{
		Player(1);
		Manager(player);
		GameObject swamp = Obj("mapswamp(Clone)", typeof(BoxCollider2D), typeof(mapswamp));
		swamp.GetComponent<mapswamp>().slowbool = true;
		Engine.Frame();
		Engine.Click(new Vector3(3, 0, 0));
		Engine.Frame();
		Engine.Touch(player, swamp);
		Engine.Frame(20);
		Assert.Equal(0.035f + 20 * 0.0175f, player.transform.localPosition.x, 2);

		GameObject trap = Obj("trap(Clone)", typeof(SpriteRenderer), typeof(AudioSource), typeof(BoxCollider2D), typeof(trap));
		Engine.Frame();
		trap.GetComponent<trap>().trapstop = true;
		Engine.Touch(player, trap);
		float x = player.transform.localPosition.x;
		Engine.Frame(30);
		Assert.Equal(x, player.transform.localPosition.x);
	}

	static readonly string[] stage1 = { "moss", "bug", "worm", "amoeba", "spider", "centipede", "frog", "plant" };

	GM_ingame Stage1()
	{
		Player(1);
		foreach (string name in stage1) Engine.Prefab("Prefabs/enermy/stage_1/" + name, typeof(BoxCollider2D), typeof(enermy));
		return Manager(player);
	}

	[Fact]
	public void J12_WavesSpawnTheStagesEnemiesAwayFromTheCreatureAtMostFiveAtATime()
	{
		GM_ingame gm = Stage1();
		Engine.Frame(4 * 60 + 2);
		Assert.Equal("moss(Clone)", Children(gm._enermy).Single().name);
		Engine.Frame(40 * 60);
		GameObject[] enemies = Children(gm._enermy);
		Assert.Equal(5, enemies.Length);
		Assert.All(enemies, e => Assert.True(Vector3Distance(e.transform.localPosition, player.transform.localPosition) > 1));
	}

	static float Vector3Distance(Vector3 a, Vector3 b) { return Mathf.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y)); }

	[Fact]
	public void J12_EachSpawnComesFromTheWaveTheKillsHaveReached()
	{
		GM_ingame gm = Stage1();
		PlayerPrefs.SetInt("enermykill", 100);
		string[][] waves = {
			new[] { "moss" }, new[] { "moss", "bug" }, new[] { "moss", "bug", "worm" }, new[] { "bug", "worm", "amoeba" },
			new[] { "worm", "amoeba", "spider" }, new[] { "amoeba", "spider", "centipede" }, new[] { "spider", "centipede", "frog" },
			new[] { "centipede", "frog", "plant" }, new[] { "frog", "plant" }, new[] { "frog", "plant" } };
		foreach (string[] wave in waves)
		{
			Until(() => Children(gm._enermy).Length == 1, 300);
			GameObject e = Children(gm._enermy)[0];
			Assert.Contains(e.name.Replace("(Clone)", ""), wave);
			UnityEngine.Object.Destroy(e);
			Engine.Frame();
		}
		Assert.False(gm.warningbool);
		Engine.Frame(600);
		Assert.Empty(Children(gm._enermy));
	}

	[Fact]
	public void J12_TheFinalStagePlacesTheHeroInsteadOfWaves()
	{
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
	public void J13_ContactsHurtTheEnemyUntilItDiesAndPaysOut()
	{
		Player(1);
		Tokens();
		Engine.Frame();
		GameObject moss = Enemy("stage_1/moss");
		enermy e = moss.GetComponent<enermy>();
		Engine.Touch(player, moss);
		Assert.InRange(e.Hp, 100 - 22, 100 - 17);
		Assert.Equal(100 - e.Hp, Pref("enermyPain"));
		Assert.Single(Children(GameObject.FindWithTag("enermydmg").transform));
		PlayerPrefs.SetInt("enermykill", 3);
		Until(() => { Engine.Touch(player, moss); return !moss; }, 10);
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
	public void J13_AttackSkillsAddTheirDamageAndEffect(int skill, string effect)
	{
		Player(1, 0, 20);
		Engine.Frame();
		enermy e = Enemy("stage_2/rabbit").GetComponent<enermy>();
		PlayerPrefs.SetInt("attackskill", skill);
		Engine.Touch(player, e.gameObject);
		Assert.Equal(1, Count(effect + "(Clone)"));
		int str = creature.Str, dex = creature.Dex, bonus = skill == 1 ? dex * 3 : skill == 2 ? str * 5 : skill == 3 ? str * 3 + dex * 3 : str * 3;
		int armour = skill == 4 ? 0 : 125;
		Assert.InRange(1400 - e.Hp, (int)(creature.Dmg * 0.9f) + bonus - armour, (int)(creature.Dmg * 1.1f) + bonus - armour);
		int hp = e.Hp;
		Engine.Frame(80);
		if (skill == 1) Assert.Equal(hp - creature.hemorrhagedmg, e.Hp);
		else Assert.Equal(hp, e.Hp);
		Assert.Equal(skill == 4, e.stunbool);
		Assert.Equal(skill == 4 ? 0 : 220, e.Dmg);
		Engine.Frame(60);
		Assert.Equal(220, e.Dmg);
	}

	[Fact]
	public void J13_PoisonTicksAndTheStackPassiveExplodesOnTheSixthHit()
	{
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
		for (int i = 0; i < 4; i++) Engine.Touch(player, e.gameObject);
		Assert.Equal(0, Count("stackexplosion(Clone)"));
		Engine.Touch(player, e.gameObject);
		Assert.Equal(1, Count("stackexplosion(Clone)"));
	}

	[Theory]
	[InlineData("fireball", 0, 0)]
	[InlineData("lightning", 29, 0)]
	[InlineData("earthquake", 0, 18)]
	public void J13_SpellsDealTheirDamageAndLightningAndEarthquakeWeaken(string spell, int dmgCut, int armCut)
	{
		Player(1);
		Engine.Frame();
		enermy e = Enemy("stage_2/stagbeetle").GetComponent<enermy>();
		GameObject s = Obj(spell + "(Clone)", typeof(BoxCollider2D), System.Type.GetType(spell + ", game"));
		Engine.Frame();
		int dmg = ((dynamic)s.GetComponent<MonoBehaviour>()).Dmg;
		Engine.Touch(e.gameObject, s);
		Assert.Equal(1000 - dmg, e.Hp);
		Engine.Frame();
		Assert.Equal(145 - dmgCut, e.Dmg);
		Assert.Equal(90 - armCut, e.Arm);
	}

	[Theory]
	[InlineData(0, 5)]
	[InlineData(1, 7)]
	public void J13_TheExpBuffAddsTenPercent(int buff, int smallTokens)
	{
		Player(1, 0, 30);
		Tokens();
		Engine.Frame();
		PlayerPrefs.SetInt("expbuff", buff);
		GameObject amoeba = Enemy("stage_1/amoeba");
		Until(() => { Engine.Touch(player, amoeba); return !amoeba; }, 10);
		Assert.Equal(2, Count("exp_1(Clone)"));
		Assert.Equal(smallTokens, Count("exp_0(Clone)"));
	}
}
