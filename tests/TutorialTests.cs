/*
 * Tests tutorial bubbles, prompts, end handling and thumbs in truck scenes. The constructor resets
 * BunnyMode, LevelDrawer.LoadingLevel and the locale language, which are statics that tests
 * change. Tutorial builds a tutorial 1-2 scene with events, UI and a scoreboard, plus whatever the
 * caller adds. Prefab makes a prefab with a TextMesh and one given component. Prompts builds on
 * Tutorial for the J26 tests, sets the trigger and player fields, and sends a fast truck into the
 * first immigrant.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class TutorialTests : GameTest
{
	int shown;
	TutorialTrigger trigger;
	GameObject player;
	/// <summary>
	/// J25 reads this file to see whether the tutorial pref was saved to disk.
	/// </summary>
	string prefsFile { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

	public TutorialTests()
	{
		OptionsBase.Flags.BunnyMode = LevelDrawer.LoadingLevel = false;
		String.GLocale.language = "English";
	}

	// A truck level on tutorial 1-2 with the tutorial's game-wide objects.
	TruckScene Tutorial(System.Action<TruckScene> more)
	{
		return TruckScene.Load(s => {
			s.level.gameMode = GameMode.TutorialLevel_1;
			s.level.levelSubIndex = 2;
			new GameObject("Events").AddComponent<EventsAndDelegates>();
			new GameObject("UI").AddComponent<UI>();
			new GameObject("ScoreBoard").AddComponent<ScoreBoard>();
			more(s);
		});
	}

	static GameObject Prefab<T>(string name) where T : Component
	{
		GameObject go = Player.Prefab(name);
		go.AddComponent<TextMesh>();
		go.AddComponent<T>();
		return go;
	}

	[Fact]
	public void J24_BubbleShowsItsTextPopsUpAndClosesItself()
	{
		// The text is looked up during loading, so German is set only for the load and English is
		// restored before asserting.
		String.GLocale.language = "Deutsch";
		String.GLocale.texts["Deutsch"] = new System.Collections.Generic.Dictionary<string, string> { { "tut_jump", "Spring!" } };
		TutorialBubble bubble = null;
		TruckScene.Load(s => {
			new GameObject("Events").AddComponent<EventsAndDelegates>();
			new GameObject("UI").AddComponent<UI>();
			bubble = new GameObject("Bubble").AddComponent<TutorialBubble>();
			bubble.bubbleText = bubble.gameObject.AddComponent<TextMesh>();
			bubble.tutString = "tut_jump";
			bubble.gameObject.AddComponent<TutorialSingleBubble>().myBubble = bubble.gameObject;
		});
		String.GLocale.language = "English";
		Assert.Equal("Spring!", bubble.bubbleText.text);
		Assert.Equal(new Vector3(1.5f, 0.3f, 1f), bubble.transform.localScale);

		// A popup grows past 1.5 wide by 0.4 s and shrinks to 0.01 by 1.2 s. After
		// DisplayObjectives, a second popup ends with the bubble object destroyed.
		bubble.PopupBubble();
		Player.Run(0.4f);
		Assert.True(bubble.transform.localScale.x > 1.5f);
		Player.Run(0.8f);
		Assert.Equal(new Vector3(0.01f, 0.01f, 1f), bubble.transform.localScale);
		UI.instance.DisplayObjectives();
		bubble.transform.localScale = new Vector3(1.5f, 0.3f, 1f);
		bubble.PopupBubble();
		Player.Run(0.9f);
		Assert.True(bubble.transform.localScale.x > 1f);
		Player.Run(0.2f);
		Assert.False(bubble.gameObject);
	}

	[Fact]
	public void J24_TextFollowsPlatformAndBunnyModeAndTutorialOneKeepsItsBubbles()
	{
		GameObject prefab = Prefab<TutorialBubble>("Bubble");
		TutorialBubble b = prefab.GetComponent<TutorialBubble>();
		b.bubbleText = prefab.GetComponent<TextMesh>();
		b.tutString = "pc";
		b.tutStringiOS = "ios";
		b.tutStringBM = "bunny";
		prefab.AddComponent<TutorialSingleBubble>().myBubble = prefab;
		Tutorial(s => { });
		// Each call instantiates the prefab, so the text is chosen anew from the current flags.
		System.Func<string> text = () => ((GameObject)Object.Instantiate(prefab)).GetComponent<TextMesh>().text;
		// Bunny mode alone keeps the PC text. With the iPhone override the bunny text wins, and
		// once that is empty the iOS text is used.
		OptionsBase.Flags.BunnyMode = true;
		Assert.Equal("pc", text());
		PlayerPrefs.SetInt(PrefKeys.editorPlatformOverride, (int)InputEmulator.OverrideTouchType.iPhone3);
		Assert.Equal("bunny", text());
		b.tutStringBM = "";
		Assert.Equal("ios", text());
		OptionsBase.Flags.BunnyMode = false;

		// On tutorial 1, the three copies made above survive DisplayObjectives and 1.1 s, unlike
		// the single bubble in the previous test.
		UI.instance.DisplayObjectives();
		Player.Run(1.1f);
		Assert.Equal(3, Object.FindObjectsOfType(typeof(TutorialSingleBubble)).Length);
	}

	[Fact]
	public void J25_TutorialEndMarksItCompletedAndShowsTheObjectives()
	{
		TruckScene s = Tutorial(t => {
			new GameObject("Cone").AddComponent<TrafficCone>();
			new GameObject("TutorialEnd").AddComponent<TutorialEndGameHandler>();
		});
		// Counts DisplayObjectiveEvent calls; the handler is removed again so it does not outlive
		// the test.
		EventsAndDelegates.DisplayObjectiveHandler count = () => shown++;
		EventsAndDelegates.DisplayObjectiveEvent += count;
		Player.Step();
		s.game.EndGame();
		EventsAndDelegates.DisplayObjectiveEvent -= count;
		Assert.Equal(1, PlayerPrefs.GetInt(PrefKeys.tutorialCompleted));
		// The pref is also written to the prefs file, and the objectives are shown once.
		Assert.Contains(PrefKeys.tutorialCompleted + "\t1", File.ReadAllText(prefsFile));
		Assert.Equal(1, shown);
	}

	[Fact]
	public void J25_PrefIsWrittenOnceAndAReplayShowsNoObjectives()
	{
		// With the tutorial already completed, a normal level with a doorway ends twice, the
		// second time as a replay. The objectives show only once, and the prefs file is never
		// written.
		PlayerPrefs.SetInt(PrefKeys.tutorialCompleted, 1);
		TruckScene s = Tutorial(t => {
			t.level.gameMode = GameMode.Normal;
			new GameObject("Door").tag = GameTags.doorway;
			new GameObject("TutorialEnd").AddComponent<TutorialEndGameHandler>();
		});
		EventsAndDelegates.DisplayObjectiveHandler count = () => shown++;
		EventsAndDelegates.DisplayObjectiveEvent += count;
		Player.Step();
		s.game.EndGame();
		s.level.levelEditorReplay = true;
		s.game.EndGame();
		EventsAndDelegates.DisplayObjectiveEvent -= count;
		Assert.Equal(1, shown);
		Assert.False(File.Exists(prefsFile));
	}

	TruckScene Prompts()
	{
		TruckScene s = Tutorial(t => {
			TutorialImmigrants ti = new GameObject("Tutorial").AddComponent<TutorialImmigrants>();
			ti.bubble = Prefab<TutorialBubble>("Bubble");
			ti.bubble.GetComponent<TutorialBubble>().bubbleText = ti.bubble.GetComponent<TextMesh>();
			ti.pressSpace = Prefab<PressSpace>("PressSpace");
			ti.pressSpace.GetComponent<PressSpace>().tm = ti.pressSpace.GetComponent<TextMesh>();
			trigger = new GameObject("Trigger").AddComponent<TutorialTrigger>();
			trigger.pressSpace = ti.pressSpace;
			player = TruckScene.Body("Player", GameTags.Player, 0, null, Vector3.zero);
		});
		Player.Step();
		// The truck is given speed 25 before hitting the first immigrant, which is the tutorial's
		// first death.
		s.truck.rigidbody.velocity = new Vector3(25f, 0f, 0f);
		TruckScene.Hit(s.immigrants[0], s.truck, Vector3.zero);
		return s;
	}

	[Fact]
	public void J26_FirstDeathAndPlayerEntryPauseTheScoreAndShowThePrompts()
	{
		Prompts();
		Player.Run(1f);
		// One second after the death the score is paused, with the bubble and the Press Space
		// prompt placed at fixed spots.
		Assert.True(ScoreBoard.singleton.pauseTime);
		TutorialBubble bubble = (TutorialBubble)Object.FindObjectOfType(typeof(TutorialBubble));
		Assert.Equal(new Vector3(-3.5f, 1.8f, 0f), bubble.transform.position);
		Assert.Equal(new Vector3(1.5f, 0.3f, 1f), bubble.transform.localScale);
		PressSpace press = (PressSpace)Object.FindObjectOfType(typeof(PressSpace));
		Assert.Equal(new Vector3(0.16f, -2f, -2.57f), press.transform.position);
		Assert.Equal("Press Space to continue", press.tm.text);

		ScoreBoard.singleton.pauseTime = false;
		// Bunny mode is on while the player enters the trigger, so the second prompt reads Press
		// B.
		OptionsBase.Flags.BunnyMode = true;
		TruckScene.Enter(trigger, player.transform);
		Player.Step();
		OptionsBase.Flags.BunnyMode = false;
		Assert.True(ScoreBoard.singleton.pauseTime);
		PressSpace[] presses = (PressSpace[])Object.FindObjectsOfType(typeof(PressSpace));
		Assert.Equal(2, presses.Length);
		Assert.Equal("Press B to continue", presses[1].tm.text);
	}

	[Fact]
	public void J26_ASecondDeathOrEntrySpawnsNothingMore()
	{
		TruckScene s = Prompts();
		// A second death, a truck entry and repeated player entries add nothing: there is still
		// one bubble and two prompts, and the score stays running.
		TruckScene.Hit(s.immigrants[1], s.truck, Vector3.zero);
		ScoreBoard.singleton.pauseTime = false;
		TruckScene.Enter(trigger, s.truck.transform);
		Assert.False(ScoreBoard.singleton.pauseTime);
		TruckScene.Enter(trigger, player.transform);
		TruckScene.Enter(trigger, player.transform);
		Assert.Single(Object.FindObjectsOfType(typeof(TutorialBubble)));
		Assert.Equal(2, Object.FindObjectsOfType(typeof(PressSpace)).Length);
	}

	[Fact]
	public void J27_ThumbsAppearOnceTheLevelHasLoadedAndFadeAwayOnceTheGameRuns()
	{
		PlayerPrefs.SetInt(PrefKeys.tutorialCompleted, 1);
		// While LoadingLevel is set, no thumbs appear; clearing it makes a left and a right thumb
		// appear on the next step.
		LevelDrawer.LoadingLevel = true;
		AnimationClip regular = new AnimationClip(), twice = new AnimationClip();
		System.Func<bool, GameObject> thumb = left => {
			GameObject go = Player.Prefab("Thumb");
			go.AddComponent<Animation>();
			go.AddComponent<Renderer>().sharedMaterial = Player.Material("thumb");
			TutorialThumb t = go.AddComponent<TutorialThumb>();
			t.left = left;
			t.regularClip = regular;
			t.doubleClip = twice;
			return go;
		};
		TruckScene s = TruckScene.Load(t => {
			TutorialThumbs thumbs = t.level.gameObject.AddComponent<TutorialThumbs>();
			thumbs.leftThumbPrefab = thumb(true);
			thumbs.rightThumbPrefab = thumb(false);
		});
		Player.Run(0.1f);
		Assert.Empty(Object.FindObjectsOfType(typeof(TutorialThumb)));
		LevelDrawer.LoadingLevel = false;
		Player.Step();
		TutorialThumb[] thumbs = (TutorialThumb[])Object.FindObjectsOfType(typeof(TutorialThumb));
		Assert.Equal(2, thumbs.Length);
		Assert.Equal(new Vector3(-1.5f, -2.14f, -2.16f), thumbs[0].transform.position);
		Assert.Equal(new Vector3(1.71f, -2.14f, -2.16f), thumbs[1].transform.position);
		// The left thumb plays the double clip and the right thumb the regular one.
		Assert.Same(twice, thumbs[0].GetComponent<Animation>().clip);
		Assert.Same(regular, thumbs[1].GetComponent<Animation>().clip);

		s.countdown.StartCountdown();
		// About 2.9 s after the countdown starts, the right thumb switches to the double clip and
		// begins fading; 0.3 s later both thumbs are gone.
		Player.Run(2.9f);
		Assert.Same(twice, thumbs[1].GetComponent<Animation>().clip);
		Assert.InRange(thumbs[1].renderer.material.color.a, 0f, 0.95f);
		Player.Run(0.3f);
		Assert.Empty(Object.FindObjectsOfType(typeof(TutorialThumb)));
	}
}
