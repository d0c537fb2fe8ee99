/*
 * Exercises the game's scripts through the stub engine. Each test builds objects, runs
 * Engine.Frame to start and update them, and calls handlers through SendMessage. It then checks
 * the Globals and MusicGlobal fields and which objects Find still sees. Those static fields are
 * shared by every test, so parallel runs are disabled and the constructor restores them. Engine
 * time keeps growing across tests, but coroutine due times are relative to the frame that set
 * them.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

//the scripts as the game joins them: objects in the scene, Engine frames, SendMessage for clicks and triggers
public class GameTests
{
	/// <summary>
	/// Every public static field of both classes, read once by reflection before any test has
	/// changed them.
	/// </summary>
	static readonly FieldInfo[] shared = typeof(Globals).GetFields().Concat(typeof(MusicGlobal).GetFields()).ToArray();
	static readonly object[] start = shared.Select(field => field.GetValue(null)).ToArray();

	//each test starts from the game's start values and an empty scene
	public GameTests()
	{
		for (int i = 0; i < shared.Length; i++)
			shared[i].SetValue(null, start[i]);
		// Empties the scene and sets loadedLevel to 0. Scripts left from an earlier test stay
		// queued in Engine but do nothing, since Send and Run skip objects no longer in the scene.
		Application.LoadLevel(0);
		Screen.showCursor = true;
	}

	static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}

	static void SpawnButtons()
	{
		new GameObject("Menu").AddComponent<SpawnButtons>();
		Engine.Frame(0.1f);
	}

	[Theory]
	[InlineData("MusicOn(Clone)", "MusicOff(Clone)", "musicon")]
	[InlineData("SoundOn(Clone)", "SoundOff(Clone)", "soundfxon")]
	public void ButtonsToggleTheirFlag(string on, string off, string flag)
	{
		FieldInfo field = typeof(MusicGlobal).GetField(flag);
		SpawnButtons();
		Assert.False(Shown(off));
		GameObject.Find(on).SendMessage("OnMouseDown");
		Assert.Equal(0, field.GetValue(null));
		Assert.False(Shown(on));
		GameObject.Find(off).SendMessage("OnMouseDown");
		Assert.Equal(1, field.GetValue(null));
		Assert.False(Shown(off));
		Assert.True(Shown(on));

		// A new menu with the flag already at 0 must show the Off button instead, so the flag, not
		// the click, picks the button.
		Application.LoadLevel(0);
		field.SetValue(null, 0);
		SpawnButtons();
		Assert.True(Shown(off));
		Assert.False(Shown(on));
	}

	static AudioSource WinSound()
	{
		GameObject win = new GameObject("Win");
		AudioSource source = win.AddComponent<AudioSource>();
		win.AddComponent<L2WinSound>();
		return source;
	}

	[Fact]
	public void WinSoundPlaysAfterHalfASecondOnlyWithSoundEffectsOn()
	{
		// Start runs in the first frame; half a second later is the third frame, so the second
		// frame still finds the source silent.
		AudioSource source = WinSound();
		Engine.Frame(0.25f);
		Engine.Frame(0.25f);
		Assert.False(source.isPlaying);
		Engine.Frame(0.25f);
		Assert.True(source.isPlaying);

		MusicGlobal.soundfxon = 0;
		source = WinSound();
		for (int i = 0; i < 8; i++)
			Engine.Frame(0.25f);
		Assert.False(source.isPlaying);
	}

	[Fact]
	public void BackgroundScrollsLeftAndFailsTheLevelAtTheTimeOut()
	{
		GameObject background = new GameObject("Background");
		background.AddComponent<MoveTime>();
		Engine.Frame(0.5f);
		// -80 is speed 100 times 1.6 times the 0.5 s frame, checked to three decimals.
		Assert.Equal(-100 * 1.6 * 0.5, background.transform.position.x, 3);

		GameObject wall = new GameObject("Wall");
		wall.tag = "Finish";
		background.SendMessage("OnTriggerEnter", wall.AddComponent<Collider>());
		Assert.Equal(0, Globals.levelpassed);
		// The collider reads its tag from its object, so retagging the wall retags the same
		// collider.
		wall.tag = "TimeOut";
		background.SendMessage("OnTriggerEnter", wall.GetComponent<Collider>());
		Assert.Equal(2, Globals.levelpassed);
	}

	[Fact]
	public void TouchedPlaneCrashesWhereItWas()
	{
		GameObject plane = new GameObject("Plane");
		plane.transform.position = new Vector3(3, 4, 0);
		plane.AddComponent<TouchPlane>();
		plane.SendMessage("OnMouseDown");
		Assert.False(Shown("Plane"));
		Vector3 crash = GameObject.Find("PlaneCrash(Clone)").transform.position;
		Assert.Equal(3, crash.x);
		Assert.Equal(4, crash.y);
	}

	[Fact]
	public void DraggedObjectKeepsItsGrabOffsetAndHidesTheCursorWhileHeld()
	{
		GameObject camera = new GameObject("Main Camera");
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(1, 1, -10);
		GameObject thing = new GameObject("Thing");
		thing.transform.position = new Vector3(5, 5, 0);
		thing.AddComponent<ad>();
		Input.mousePosition = new Vector3(3, 3, 0);
		thing.SendMessage("OnMouseDown");
		Assert.False(Screen.showCursor);
		Input.mousePosition = new Vector3(7, 2, 0);
		thing.SendMessage("OnMouseDrag");
		// The stub camera adds its position. The press at (3, 3) maps to (4, 4), one unit short of
		// the object at (5, 5) on each axis. The drag to (7, 2) maps to (8, 3), and keeping that
		// one-unit offset gives (9, 4), with z at 0 rather than the camera's -10.
		Assert.Equal(9, thing.transform.position.x);
		Assert.Equal(4, thing.transform.position.y);
		Assert.Equal(0, thing.transform.position.z);
		thing.SendMessage("OnMouseUp");
		Assert.True(Screen.showCursor);
	}

	//the score screen as the scene wires it, with its three badges
	static WorkScores ScoreScreen()
	{
		GameObject screen = new GameObject("Scores");
		WorkScores scores = screen.AddComponent<WorkScores>();
		scores.RanksAnimSet = screen.AddComponent<tk2dSpriteAnimator>();
		scores.levelscoregui = screen.AddComponent<tk2dTextMesh>();
		scores.totalscoregui = screen.AddComponent<tk2dTextMesh>();
		scores.bonusscoregui = screen.AddComponent<tk2dTextMesh>();
		scores.leveltextPgui = screen.AddComponent<tk2dTextMesh>();
		scores.leveltextFgui = screen.AddComponent<tk2dTextMesh>();
		scores.RankTextgui = screen.AddComponent<tk2dTextMesh>();
		for (int badge = 1; badge <= 3; badge++)
			new GameObject("Badge" + badge);
		return scores;
	}

	[Fact]
	public void PassedLevelAddsLevelScoreAndBonusToTheTotal()
	{
		Globals.levelpassed = 1;
		Globals.totalscore = 1000;
		WorkScores scores = ScoreScreen();
		Engine.Frame(0.01f);
		// The values after the first frame, plus one, are what the total must grow by, and the
		// ranges bound them.
		int level = scores.levelscore + 1;
		int bonus = scores.bonus + 1;
		Assert.InRange(level, 85, 194);
		Assert.InRange(bonus, 25, 79);
		while (scores.levelscore != 0)
			Engine.Frame(0.01f);
		Assert.Equal(1000 + level + bonus, Globals.totalscore);
		Assert.Equal(Globals.totalscore.ToString(), scores.totalscoregui.text);
		Assert.True(Shown("LevelPassed(Clone)"));
		Assert.False(Shown("LevelFailed(Clone)"));
	}

	[Fact]
	public void FailedLevelTakesAHundredOffTheTotal()
	{
		Globals.levelpassed = 2;
		Globals.totalscore = 1000;
		WorkScores scores = ScoreScreen();
		// The do-while runs a frame before its first check, so levelscore is first read after the
		// screen's Start has run.
		do
			Engine.Frame(0.01f);
		while (scores.levelscore != 0);
		Assert.Equal(900, Globals.totalscore);
		Assert.Equal("900", scores.totalscoregui.text);
		Assert.True(Shown("LevelFailed(Clone)"));
		Assert.False(Shown("LevelPassed(Clone)"));
	}

	/// <summary>
	/// Each row is the lowest total of a rank, or a total just below the next one (499, 4499);
	/// clips are named by rank index.
	/// </summary>
	[Theory]
	[InlineData(499, "Robin", "0")]
	[InlineData(500, "Batman", "1")]
	[InlineData(1000, "Danger Mouse", "2")]
	[InlineData(1800, "Bat Fink", "3")]
	[InlineData(2300, "Iron Man", "4")]
	[InlineData(3000, "Spiderman", "5")]
	[InlineData(3800, "Superman", "6")]
	[InlineData(4499, "Superman", "6")]
	[InlineData(4500, "The American Hero", "7")]
	public void RankFollowsTheTotalScore(int total, string rank, string clip)
	{
		Globals.totalscore = total;
		WorkScores scores = ScoreScreen();
		Engine.Frame(0.1f);
		Assert.Equal(rank, scores.RankTextgui.text);
		Assert.Equal(clip, scores.RanksAnimSet.clipName);
	}

	[Theory]
	[InlineData(2)]
	[InlineData(1)]
	[InlineData(0)]
	public void LostLivesShootTheirBadges(int lives)
	{
		Globals.lives = lives;
		ScoreScreen();
		Engine.Frame(0.1f);
		for (int badge = 1; badge <= 3; badge++)
		{
			// Badges up to the number of lives stay, and each one above that is replaced by its
			// Shot clone.
			Assert.Equal(badge <= lives, Shown("Badge" + badge));
			Assert.Equal(badge > lives, Shown("Badge" + badge + "Shot(Clone)"));
		}
	}

	[Fact]
	public void NoLivesLeftGoesBackToTheMenuWithNoSpeedUp()
	{
		Globals.lives = 0;
		Globals.progresscounter = 2;
		ScoreScreen();
		Engine.Frame(0.1f);
		Assert.Equal(100, Globals.speed);
		Assert.False(Shown("Faster1(Clone)"));
		// 3.15 s after the frame that ran Start the level is still 0; 0.2 s later it is 2.
		Engine.Frame(3.15f);
		Assert.Equal(0, Application.loadedLevel);
		Engine.Frame(0.2f);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void ThirdLevelSpeedsUpAndMovesOnToAnotherLevel()
	{
		Globals.previouslevelnumber = 4;
		// Fifty runs sample the random choice of next level. Globals are not reset between runs,
		// and LoadLevel(0) makes the range check read only this run's load.
		for (int run = 0; run < 50; run++)
		{
			Application.LoadLevel(0);
			Globals.progresscounter = 2;
			ScoreScreen();
			Engine.Frame(0.1f);
			Assert.Equal(150, Globals.speed);
			Assert.True(Shown("Faster1(Clone)"));
			for (int i = 0; i < 3; i++)
				Engine.Frame(1);
			Assert.InRange(Application.loadedLevel, 5, 12);
		}

		Globals.practicemode = 1;
		Globals.practicelevel = 3;
		ScoreScreen();
		for (int i = 0; i < 3; i++)
			Engine.Frame(1);
		Assert.Equal(3, Application.loadedLevel);
	}
}
