/*
 * Exercises the save-slot picker and the creature picker: slot taps that store a slot number,
 * creature buttons that toggle animator flags and grow balloons, locks driven by view counts and
 * endings, and a start button that writes a new save. CreatureScene fills the shared animator and
 * button fields. Button and StartButton wire new parts to those same animators, so they must run
 * after CreatureScene has filled the fields.
 */
using UnityEngine;
using Xunit;

public class SelectTests : SceneTest
{
	[Fact]
	public void TappingASlotStoresItsNumberAndMovesTheHighlight()
	{
		GameObject select = Obj("select");
		selectdata[] slots = new selectdata[3];
		float[] ys = { 4, 1, -2 };
		for (int i = 0; i < 3; i++)
		{
			slots[i] = Add<selectdata>("data" + i, typeof(AudioSource));
			slots[i].select = select;
			slots[i].transform.localPosition = new Vector3(0, ys[i], 0);
		}
		// A value left in datanumber is cleared to 0 on the first frame, before any slot is
		// tapped.
		PlayerPrefs.SetInt("datanumber", 3);
		Engine.Frame();
		Assert.Equal(0, Pref("datanumber"));

		// The highlight moves to the tapped slot's height. The stored number is read back through
		// PlayerPrefs.
		Engine.Tap(slots[2].gameObject);
		Assert.Equal(3, Pref("datanumber"));
		Assert.Equal(-2f, select.transform.localPosition.y);
		Engine.Tap(slots[1].gameObject);
		Assert.Equal(1, Pref("datanumber"));
		Assert.Equal(1f, select.transform.localPosition.y);
	}

	Animator slime, bat, ghost;
	GameObject slimeButton, batButton, ghostButton, left, right;

	/// <summary>
	/// Both side balloons start at zero scale so that their growth can be measured. watchnum sets
	/// how many views count toward unlocking the later creatures.
	/// </summary>
	void CreatureScene(int watchnum)
	{
		PlayerPrefs.SetInt("datanumber", 1);
		PlayerPrefs.SetInt("watchnum", watchnum);
		slime = Add<Animator>("slime");
		bat = Add<Animator>("bat");
		ghost = Add<Animator>("ghost");
		slimeButton = Button<selectslime>("selectslime");
		batButton = Button<selectbat>("selectbat");
		ghostButton = Button<selectghost>("selectghost");
		GM_select gm = Add<GM_select>("GM_select");
		gm._anislime = slime; gm._anibat = bat; gm._anighost = ghost;
		left = Add<leftballoon>("leftballoon").gameObject;
		left.GetComponent<leftballoon>()._animslime = slime;
		right = Add<rightballoon>("rightballoon").gameObject;
		right.GetComponent<rightballoon>()._animghost = ghost;
		left.transform.localScale = right.transform.localScale = new Vector3(0, 0, 1);
		Engine.Frame();
	}

	/// <summary>
	/// The dynamic assignment lets one helper wire any of the three button scripts, because they
	/// share these field names. A script that lacked one of the fields would throw at runtime.
	/// </summary>
	GameObject Button<T>(string name) where T : Component
	{
		GameObject go = Obj(name, typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(T));
		go.GetComponent<BoxCollider2D>().isTrigger = true;
		dynamic s = go.GetComponent<T>();
		s._animslime = slime; s._animbat = bat; s._animghost = ghost;
		return go;
	}

	[Fact]
	public void ChoosingACreatureSavesItAndGrowsItsBalloon()
	{
		// With 5 views, a slime tap sets its flag, saves monster 0 and grows the left balloon to
		// full size within 25 frames. Choosing the ghost then clears the slime flag, saves 2 and
		// shrinks the left balloon.
		CreatureScene(5);
		Engine.Tap(slimeButton);
		Engine.Frame(25);
		Assert.True(slime.GetBool("slimeanibool"));
		Assert.Equal(0, Pref("monster_1"));
		Assert.True(left.transform.localScale.x >= 1);

		Engine.Tap(ghostButton);
		Engine.Frame(10);
		Assert.True(ghost.GetBool("ghostanibool"));
		Assert.False(slime.GetBool("slimeanibool"));
		Assert.Equal(2, Pref("monster_1"));
		Assert.True(left.transform.localScale.x < 0.1f);
		Assert.True(right.transform.localScale.x > 0);

		// Deselected half grown, the ghost's balloon shrinks back along the path it grew.
		Engine.Tap(slimeButton);
		Engine.Frame(10);
		Assert.True(right.transform.localScale.x < 0.5f);
		// The balloon's x position stays tied to its scale at -2.5 times the scale, both while it
		// grows and while it shrinks.
		Assert.Equal(-2.5f * right.transform.localScale.x, right.transform.localPosition.x, 3);
	}

	[Fact]
	public void TapsInTheCooldownAreIgnored()
	{
		CreatureScene(0);
		centerballoon center = Add<centerballoon>("centerballoon");
		center._animbat = bat;
		center.transform.localScale = new Vector3(0, 0, 1);
		// The second tap lands inside the cooldown, so the bat flag stays set. After 21 frames a
		// tap clears it, and the centre balloon returns to zero scale within 5 frames.
		Engine.Tap(batButton);
		Engine.Tap(batButton);
		Assert.True(bat.GetBool("batanibool"));
		Engine.Frame(20);
		Assert.Equal(1f, center.transform.localScale.x, 3);
		Assert.Equal(2.5f, center.transform.localPosition.y, 3);
		Engine.Frame();
		Engine.Tap(batButton);
		Assert.False(bat.GetBool("batanibool"));
		Engine.Frame(5);
		Assert.Equal(0f, center.transform.localScale.x, 3);
	}

	/// <summary>
	/// The bat unlocks with 5 or more views or a slime ending, and the ghost unlocks with a bat
	/// ending or 10 views. A red channel of 0 marks a locked button. When the bat is unlocked its
	/// hint text turns transparent. The remaining count is printed as 5 minus the views, so 10
	/// views prints -5.
	/// </summary>
	[Theory]
	[InlineData(4, 0, 0, 0f, 0f)]
	[InlineData(5, 0, 0, 1f, 0f)]
	[InlineData(0, 1, 0, 1f, 0f)]
	[InlineData(0, 0, 1, 0f, 1f)]
	[InlineData(10, 0, 0, 1f, 1f)]
	public void LockedCreaturesAreTintedAndShowTheViewsNeeded(int watchnum, int slimeending, int batending, float batColor, float ghostColor)
	{
		PlayerPrefs.SetInt("slimeending", slimeending);
		PlayerPrefs.SetInt("batending", batending);
		// The hint text is added before CreatureScene so that it exists on the scene's first
		// frame.
		TextMesh battext = Add<TextMesh>("battext_2", typeof(lockmonster));
		CreatureScene(watchnum);
		Assert.Equal(batColor, batButton.GetComponent<SpriteRenderer>().color.r);
		Assert.Equal(ghostColor, ghostButton.GetComponent<SpriteRenderer>().color.r);
		Assert.EndsWith("required number of viewing : " + (5 - watchnum), battext.text);
		Assert.Equal(batColor == 1f ? 0f : 1f, battext.color.a);
	}

	/// <summary>
	/// The creature choice is saved after CreatureScene, and the button starts at zero scale so its
	/// growth can be checked.
	/// </summary>
	gamestart StartButton(int monster, int watchnum)
	{
		CreatureScene(watchnum);
		PlayerPrefs.SetInt("monster_1", monster);
		gamestart start = Add<gamestart>("gamestart", typeof(SpriteRenderer));
		start._anislime = slime; start._anibat = bat; start._anighost = ghost;
		start.transform.localScale = new Vector3(0, 0, 1);
		return start;
	}

	[Fact]
	public void StartingANewGameWritesTheNewSaveAndLoadsTheStory()
	{
		gamestart start = StartButton(0, 0);
		Engine.Tap(slimeButton);
		// The button stays at zero for 19 frames after the choice and reaches about full size 21
		// frames later.
		Engine.Frame(19);
		Assert.Equal(0f, start.transform.localScale.x);
		Engine.Frame(21);
		Assert.True(start.transform.localScale.x >= 0.99f);

		Engine.Tap(start.gameObject);
		Assert.Equal("5_story", Application.loadedLevelName);
		// A slot with no saved stage receives the new-save defaults: stage 1, level 1, evolution
		// 0, 4 in each stat, and one skill slot open.
		Assert.Equal(1, Pref("stage_1"));
		Assert.Equal(1, Pref("maxstage_1"));
		Assert.Equal(1, Pref("level_1"));
		Assert.Equal(0, Pref("evolution_1"));
		Assert.Equal(4, Pref("str_1"));
		Assert.Equal(4, Pref("soul_1"));
		Assert.Equal(1, Pref("accumulatepoint_1"));
		Assert.Equal(1, Pref("skill2number_1"));
		Assert.True(PlayerPrefs.HasKey("24_stack1"));
	}

	[Fact]
	public void AnExistingSaveIsKept()
	{
		// The stage and level are saved before the start tap, and the tap must leave them
		// unchanged rather than overwrite them with defaults.
		PlayerPrefs.SetInt("stage_1", 7);
		PlayerPrefs.SetInt("level_1", 12);
		gamestart start = StartButton(0, 0);
		Engine.Frame();
		Engine.Tap(start.gameObject);
		Assert.Equal("5_story", Application.loadedLevelName);
		Assert.Equal(7, Pref("stage_1"));
		Assert.Equal(12, Pref("level_1"));
	}

	[Theory]
	[InlineData(4, 0f)]
	[InlineData(5, 1f)]
	public void TheButtonGrowsOnlyForAnUnlockedBat(int watchnum, float scale)
	{
		// With 4 views the bat is still locked, so choosing it leaves the start button at zero
		// scale after 45 frames.
		gamestart start = StartButton(1, watchnum);
		Engine.Tap(batButton);
		Engine.Frame(45);
		Assert.Equal(scale, start.transform.localScale.x, 1);
	}
}
