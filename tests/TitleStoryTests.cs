/*
 * Covers the title and story flow: drifting clouds, the back key in each scene, sound settings,
 * slot previews, the opening story and the ending. Level loads a scene name first because the
 * back-key and cloud scripts behave differently per scene, and the test then adds the scene's
 * objects itself. The story tests use the text collider becoming a trigger as the sign that a page
 * has finished typing and can be tapped.
 */
using UnityEngine;
using Xunit;

public class TitleStoryTests : SceneTest
{
	[Theory]
	[InlineData("GM_main", "1_main", 5f, 0.4f, 0.6f)]
	[InlineData("GM_stage", "3_stage", 3f, 0.2f, 0.4f)]
	public void CloudsSpawnOnTheirIntervalDriftLeftAndAreRemoved(string gm, string level, float interval, float minScale, float maxScale)
	{
		// GM_main spawns a cloud every 5 s at scale 0.4 to 0.6, while GM_stage spawns every 3 s at
		// 0.2 to 0.4. Each cloud appears left of x 4 and is removed within 2100 frames.
		Level(level);
		Engine.Prefab("Prefabs/UI/cloud", typeof(SpriteRenderer), typeof(cloud));
		Obj(gm, typeof(cloudcreat));
		Engine.Frame(2);
		GameObject first = Find("cloud(Clone)");
		Assert.Equal(1, Count("cloud(Clone)"));
		Assert.InRange(first.transform.localScale.x, minScale, maxScale);
		Assert.InRange(first.GetComponent<SpriteRenderer>().color.a, 0.3f, 0.6f);
		Assert.True(first.transform.localPosition.x < 4);

		Engine.Frame((int)(interval * 60));
		Assert.Equal(2, Count("cloud(Clone)"));
		Until(() => !first, 2100);
	}

	[Theory]
	[InlineData("2_select_file", 2, "1_main")]
	[InlineData("3_stage", 6, "2_select_file")]
	[InlineData("4_select_monster", 0, "2_select_file")]
	[InlineData("8_result", 0, "3_stage")]
	public void TheBackKeyLeavesTheScene(string level, int children, string next)
	{
		// The screen object's child count is part of each scene's setup. Only leaving
		// 4_select_monster deletes the chosen slot's creature, which is monster_3 here.
		Level(level);
		PlayerPrefs.SetInt("datanumber", 3);
		PlayerPrefs.SetInt("monster_3", 2);
		GameObject back = Obj("screen", typeof(screen));
		for (int i = 0; i < children; i++) Obj("child").transform.parent = back.transform;
		Engine.Frame();
		Assert.Equal(720, Screen.width);
		Assert.Equal(level, Application.loadedLevelName);

		Engine.Key(KeyCode.Escape);
		Engine.Frame();
		Assert.Equal(next, Application.loadedLevelName);
		Assert.Equal(level != "4_select_monster", PlayerPrefs.HasKey("monster_3"));
	}

	[Fact]
	public void TheBackKeyQuitsFromTheLogoAndTogglesTheExitBoxOnTheTitle()
	{
		Level("0_logo");
		Obj("screen", typeof(screen));
		// On the logo the back key quits. On the title, the first press adds exit(Clone) as a
		// sixth child and the second removes it again.
		Engine.Key(KeyCode.Escape);
		Engine.Frame();
		Assert.True(Application.quit);

		Level("1_main");
		Engine.Prefab("Prefabs/exit").tag = "exit";
		GameObject back = Obj("screen", typeof(screen));
		for (int i = 0; i < 5; i++) Obj("child").transform.parent = back.transform;
		Engine.Key(KeyCode.Escape);
		Engine.Frame();
		Assert.Equal(6, back.transform.childCount);
		Assert.NotNull(back.transform.FindChild("exit(Clone)"));
		Engine.Key(KeyCode.Escape);
		Engine.Frame();
		Assert.Equal(5, back.transform.childCount);
	}

	[Fact]
	public void TheBackKeyClosesTheStagePickerAndPausesALevel()
	{
		Level("3_stage");
		PlayerPrefs.SetInt("clickbool", 1);
		GameObject back = Obj("screen", typeof(screen));
		for (int i = 0; i < 6; i++) Obj("child").transform.parent = back.transform;
		Tagged("stageselect", "Stageselect").transform.parent = back.transform;
		// Closing the stage picker clears clickbool and destroys the picker without leaving
		// 3_stage.
		Engine.Key(KeyCode.Escape);
		Engine.Frame();
		Assert.Equal(0, Pref("clickbool"));
		Assert.Null(Find("stageselect"));
		Assert.Equal("3_stage", Application.loadedLevelName);

		Level("6_ingame");
		GameObject option = Tagged("Option", "Option");
		option.transform.localPosition = new Vector3(0, 0, 3);
		Tagged("money", "money").transform.localPosition = new Vector3(0, 0, 3);
		GameObject balloon = Tagged("balloon", "balloon");
		Obj("a").transform.parent = balloon.transform;
		Obj("b").transform.parent = balloon.transform;
		Obj("screen", typeof(screen));
		// In a level the back key pauses by zeroing timeScale and flips the option panel from z 3
		// to -3.
		Engine.Key(KeyCode.Escape);
		Engine.Frame();
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(-3f, option.transform.localPosition.z);
	}

	[Fact]
	public void SoundsPlayUnlessTurnedOffAndSoundObjectsGoAfterThreeSeconds()
	{
		AudioSource music = Add<AudioSource>("music", typeof(backgroundsound));
		AudioSource button = Add<AudioSource>("button", typeof(buttonsound));
		AudioSource effect = Add<AudioSource>("effect", typeof(effectsound));
		GameObject sound = Obj("sound", typeof(sounddelete));
		Engine.Frame();
		Engine.Tap(button.gameObject);
		Assert.Equal(1, music.plays);
		Assert.Equal(1, button.plays);
		Assert.Equal(1, effect.plays);

		// Setting es to 1 stops button sounds and mutes effects. The sound object is destroyed
		// after 180 frames, which is three seconds.
		PlayerPrefs.SetInt("es", 1);
		Engine.Frame();
		Engine.Tap(button.gameObject);
		Assert.Equal(1, button.plays);
		Assert.Equal(0f, effect.volume);
		Engine.Frame(180);
		Assert.False(sound);
	}

	[Fact]
	public void SavedSettingsSilenceTheSoundsFromTheStart()
	{
		// Both settings are saved before the sources exist, so neither plays on its first frame.
		PlayerPrefs.SetInt("bs", 1);
		PlayerPrefs.SetInt("es", 1);
		AudioSource music = Add<AudioSource>("music", typeof(backgroundsound));
		AudioSource effect = Add<AudioSource>("effect", typeof(effectsound));
		Engine.Frame();
		Assert.Equal(0, music.plays);
		Assert.Equal(0, effect.plays);
	}

	[Fact]
	public void SlotPreviewsDrawTheSavedCreatureAndLevel()
	{
		// The bat at evolution 6 in slot 1 is drawn with its sixth sprite at scale 0.8. Slot 3 has
		// no save and shows no sprite at scale 1, and the label shows level 9.
		Slot(4, 1, 9, 6);
		loadmonster2 slot1 = Add<loadmonster2>("slot1", typeof(SpriteRenderer));
		slot1.bat_6 = new Sprite();
		loadmonster3 slot3 = Add<loadmonster3>("slot3", typeof(SpriteRenderer));
		slot3.slime_0 = new Sprite();
		TextMesh label = Add<TextMesh>("level", typeof(level));
		Engine.Frame();
		Assert.Same(slot1.bat_6, slot1.GetComponent<SpriteRenderer>().sprite);
		Assert.Equal(0.8f, slot1.transform.localScale.x);
		Assert.Null(slot3.GetComponent<SpriteRenderer>().sprite);
		Assert.Equal(1f, slot3.transform.localScale.x);
		Assert.Equal("9", label.text);
	}

	[Fact]
	public void EarlyFormsKeepTheirSizeAndSlotThreeReadsItsOwnSave()
	{
		PlayerPrefs.SetInt("datanumber", 3);
		PlayerPrefs.SetInt("stage_3", 1);
		PlayerPrefs.SetInt("monster_3", 2);
		// A ghost at evolution 4 in slot 3 keeps scale 1, unlike the evolution 6 form.
		PlayerPrefs.SetInt("evolution_3", 4);
		loadmonster3 slot3 = Add<loadmonster3>("slot3", typeof(SpriteRenderer));
		slot3.ghost_4 = new Sprite();
		Engine.Frame();
		Assert.Same(slot3.ghost_4, slot3.GetComponent<SpriteRenderer>().sprite);
		Assert.Equal(1f, slot3.transform.localScale.x);
	}

	[Fact]
	public void TheOpeningStoryTypesItsPagesHatchesTheBabyAndStartsTheGame()
	{
		PlayerPrefs.SetInt("datanumber", 1);
		PlayerPrefs.SetInt("monster_1", 2);
		// The kill count is saved only so that starting the game can be seen resetting it to 0.
		PlayerPrefs.SetInt("enermykill", 9);
		Engine.Prefab("Prefabs/UI/storyskip").tag = "skip";
		GameObject eggPrefab = Engine.Prefab("Prefabs/UI/0_egg", typeof(Animator), typeof(egg));
		eggPrefab.GetComponent<egg>()._animegg = eggPrefab.GetComponent<Animator>();
		Engine.Prefab("Prefabs/monster/ghost/1_babyghost");
		GameObject black = Tagged("black", "black");
		GameObject holder = Tagged("storymonster", "storymonster", typeof(story_monster));
		TextMesh scroll = Add<TextMesh>("storytext", typeof(storytext));
		Renderer fade = Add<SpriteRenderer>("effect", typeof(story_effect));
		TextMesh page = Add<TextMesh>("story", typeof(BoxCollider2D), typeof(story_text));
		BoxCollider2D box = page.GetComponent<BoxCollider2D>();

		Engine.Frame(3);
		// The scroll moves 0.015 per frame and the fade 0.01 per frame, giving 0.045 and 0.03
		// after 3 frames.
		Assert.Equal(0.045f, scroll.transform.localPosition.y, 3);
		Assert.Equal(0.03f, fade.material.color.a, 3);
		Until(() => page.text.Length == 3);
		Assert.Equal("\n .", page.text);
		// Each of the three opening pages must finish typing before the tap is taken. The skip
		// button shows until the page is turned.
		for (int p = 1; p <= 3; p++)
		{
			Until(() => box.isTrigger);
			// The reader lingers 6 s on page 3; the egg still gets its full 9 s.
			Engine.Frame(p == 3 ? 6 * 60 : 1);
			Assert.Equal(1, Count("storyskip(Clone)"));
			Engine.Tap(page.gameObject);
			Assert.Equal(0, Count("storyskip(Clone)"));
		}
		GameObject egg = Find("0_egg(Clone)");
		Engine.Frame();
		// The egg's animation events are sent directly: blackup brings the black cover to z -2,
		// and monsterselcet places the saved creature's baby under the holder at scale 2.
		Engine.Send(egg, "blackup");
		Assert.Equal(-2f, black.transform.localPosition.z);
		Engine.Send(egg, "monsterselcet");
		Engine.Frame();
		Assert.NotNull(holder.transform.FindChild("1_babyghost(Clone)"));
		Assert.Equal(2f, holder.transform.localScale.x);
		Engine.Frame(8 * 60);
		Assert.Contains("you do not know.", page.text);

		Until(() => box.isTrigger, 1000);
		Assert.Contains("Tiny Ghost was born!", page.text);
		Engine.Tap(page.gameObject);
		Until(() => box.isTrigger);
		Engine.Tap(page.gameObject);
		Until(() => box.isTrigger);
		Assert.Contains("human kingdom!", page.text);
		// The last tap starts the game, resets the kill count and turns the tutorial on.
		Engine.Tap(page.gameObject);
		Assert.Equal("6_ingame", Application.loadedLevelName);
		Assert.Equal(0, Pref("enermykill"));
		Assert.Equal(1, Pref("tutorial"));
	}

	[Fact]
	public void APageCannotBeTurnedBeforeItIsTyped()
	{
		TextMesh page = Add<TextMesh>("story", typeof(BoxCollider2D), typeof(story_text));
		Engine.Frame(20);
		// A tap 20 frames in is ignored because the page is still typing, so the first page's text
		// is still showing afterwards.
		Engine.Tap(page.gameObject);
		Engine.Frame(40);
		Assert.StartsWith("\n ...Some", page.text);
	}

	[Fact]
	public void SkippingTheStoryStartsTheGame()
	{
		Level("5_story");
		Engine.Tap(Obj("GM_story", typeof(GM_story)));
		Assert.Equal("6_ingame", Application.loadedLevelName);
	}

	[Fact]
	public void TheEndingTypesTheCreaturesLinesAndRecordsItsEnding()
	{
		PlayerPrefs.SetInt("datanumber", 3);
		PlayerPrefs.SetInt("monster_3", 1);
		Engine.Prefab("Prefabs/UI/storyskip").tag = "skip";
		// The saved bat ending sets the backdrop and the creature, adds four children to the
		// backdrop including vampireload(Clone), and spawns three bats.
		ending backdrop = Add<ending>("ending", typeof(SpriteRenderer));
		backdrop.batending = new Sprite();
		endingmonster creature = Add<endingmonster>("monster", typeof(SpriteRenderer));
		creature.bat = new Sprite();
		TextMesh text = Add<TextMesh>("endingstory", typeof(BoxCollider2D), typeof(endingstory));
		BoxCollider2D box = text.GetComponent<BoxCollider2D>();
		Engine.Frame();
		Assert.Same(backdrop.batending, backdrop.GetComponent<SpriteRenderer>().sprite);
		Assert.Same(creature.bat, creature.GetComponent<SpriteRenderer>().sprite);
		Assert.Equal(4, backdrop.transform.childCount);
		Assert.NotNull(backdrop.transform.FindChild("vampireload(Clone)"));
		Assert.Equal(3, Count("bat(Clone)"));

		Until(() => box.isTrigger);
		Assert.Contains("Vampire Lord", text.text);
		Engine.Tap(text.gameObject);
		// Each tap on a finished page increments endingnum. The last tap records batending, leaves
		// slimeending at 0 and fades the text out over 100 frames.
		Assert.Equal(1, Pref("endingnum"));
		Engine.Frame(50);
		Assert.Equal(0.5f, backdrop.GetComponent<SpriteRenderer>().color.a, 1);
		Until(() => box.isTrigger);
		Engine.Tap(text.gameObject);
		Until(() => box.isTrigger);
		Assert.Contains("lord of the night", text.text);
		Engine.Tap(text.gameObject);
		Assert.Equal(2, Pref("endingnum"));
		Assert.Equal(1, Pref("batending"));
		Assert.Equal(0, Pref("slimeending"));
		Engine.Frame(100);
		Assert.True(text.color.a <= 0.01f);
	}
}
