/*
 * Each xUnit test builds objects with Program's factory methods, sets Input, Screen or static game
 * values, and advances the clock with Engine.Frame. It then asserts on component fields, on
 * Application's level name and on the lists kept by OpenFeintFacade. The scene, the clock and the
 * game's counters are static, so they carry over from one test to the next. The constructor puts
 * the shared values back before each test, because xUnit creates a new Jobs for every test.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

public class Jobs
{
	/// <summary>
	/// Time.time is never reset here, so it grows across tests, and each test measures time from
	/// its own frames.
	/// </summary>
	public Jobs()
	{
		GameObject old;
		// LoadLevel keeps objects flagged to survive loads, so a surviving gameController is
		// destroyed by name first; Find returns one match at a time, hence the loop.
		while ((old = GameObject.Find("gameController")) != null)
			Object.Destroy(old);
		gameController.instance = null;
		Application.LoadLevel("Level");
		Application.isEditor = Application.hasQuit = GlobalVars.isPad = false;
		Input.keys.Clear();
		HealthGui.LIVES = 8;
	}

	[Theory]
	[InlineData(1024, "Menu_iPad")]
	[InlineData(854, "Menu_XD")]
	[InlineData(960, "Menu")]
	[InlineData(800, "Menu")]
	public void StartUp(int width, string menu)
	{
		Screen.width = width;
		// All four autorotate flags are set true first, so the final check proves each one was
		// cleared.
		FieldInfo[] autorotate = typeof(iPhoneKeyboard).GetFields();
		foreach (FieldInfo flag in autorotate)
			flag.SetValue(null, true);
		// The flags are preset to the opposite of the expected values: width 800 starts with all
		// three true and must end with all three false and "Menu", while 1024 expects only isPad
		// and "Menu_iPad".
		GlobalVars.isPad = GlobalVars.XD = GlobalVars.HD = width == 800;
		new GameObject("Startup").AddComponent<Startup>();
		Engine.Frame(0.1f);
		Assert.All(autorotate, flag => Assert.False((bool)flag.GetValue(null)));
		Assert.Equal(new object[] { ScreenOrientation.Landscape, width == 1024, width == 854, width == 960, menu }, new object[] { Screen.orientation, GlobalVars.isPad, GlobalVars.XD, GlobalVars.HD, Application.loadedLevelName });
	}

	[Fact]
	public void MainMenu()
	{
		UIPanelManager panels = Program.Menu();
		Engine.Frame(0.1f);
		// Start runs in the first frame, so the panel is still absent 0.9 s after it and present
		// 1.1 s after it.
		Engine.Frame(0.9f);
		Assert.Null(panels.current);
		Engine.Frame(0.2f);
		Assert.Equal("Main Panel", panels.current);
		Input.keys.Add("escape");
		Engine.Frame(0.1f);
		Assert.True(Application.hasQuit);
	}

	[Theory]
	[InlineData(false, -1.6f, 1.2f)]
	[InlineData(true, 6, 8)]
	public void TiltControl(bool simulate, float x, float z)
	{
		// (3, 4, 0) has length 5, so the accelerometer case expects 2 times (-0.8, 0, 0.6), and
		// the simulated case expects the axes 3 and 4 times 2.
		Input.acceleration = new Vector3(3, 4, 0);
		Input.axes["Horizontal"] = 3;
		Input.axes["Vertical"] = 4;
		Controller controller = Program.Marble().GetComponent<Controller>();
		controller.simulateAccelerometer = simulate;
		controller.force = 2;
		Engine.Frame(0.02f);
		Assert.Equal(new Vector3(x, 0, z), controller.rigidbody.velocity);
	}

	[Fact]
	public void PickupsAppear()
	{
		Program.GameController();
		// LoadLevel(1) clears the first controller unless it is kept, and the second one is made
		// afterwards.
		Application.LoadLevel(1);
		Program.GameController();
		foreach (float frame in new float[] { 1, 1.5f, 4 })
		{
			// Each frame must produce exactly one clone within ±10 on x and z at height 1;
			// destroying it lets the next Find see only a new one.
			Engine.Frame(frame);
			GameObject pickup = GameObject.Find("pickup(Clone)");
			Vector3 at = pickup.transform.position;
			Assert.True(at.x >= -10 && at.x <= 10 && at.y == 1 && at.z >= -10 && at.z <= 10);
			Object.Destroy(pickup);
			Assert.Null(GameObject.Find("pickup(Clone)"));
		}
	}

	[Fact]
	public void CollectingAPickup()
	{
		gameController game = Program.GameController();
		GameObject marble = Program.Marble();
		marble.transform.position = new Vector3(1, 2, 3);
		Collision bump = new Collision { gameObject = new GameObject("wall") };
		// The untagged wall must not explode; once it is tagged "pickup", the same collision
		// scores 1, removes the wall and plays the impact sound.
		marble.SendMessage("OnCollisionEnter", bump);
		Assert.Null(GameObject.Find("explosion(Clone)"));
		bump.gameObject.tag = "pickup";
		marble.SendMessage("OnCollisionEnter", bump);
		Assert.Equal("1", game.scoreText.text);
		Assert.Null(GameObject.Find("wall"));
		Assert.Equal(marble.transform.position, GameObject.Find("explosion(Clone)").transform.position);
		Assert.True(GameObject.Find("impact").audio.isPlaying);
	}

	[Fact]
	public void HolesAndGoal()
	{
		GameObject marble = Program.Marble();
		AudioSource music = GameObject.Find("music").audio;
		// One frame lets Start run, and the music must be playing after it.
		Engine.Frame(0.1f);
		Assert.True(music.isPlaying);
		marble.transform.position = new Vector3(5, 5, 5);
		Collider holes = new GameObject("holes").AddComponent<Collider>();
		// Two holes take the lives from 8 to 6 and put the marble back at (0, 0.2, 0).
		marble.SendMessage("OnTriggerEnter", holes);
		marble.SendMessage("OnTriggerEnter", holes);
		Assert.Equal(6, HealthGui.LIVES);
		Assert.Equal(new Vector3(0, 0.2f, 0), marble.transform.position);
		Input.keys.Add("escape");
		Engine.Frame(0.1f);
		Assert.True(Application.hasQuit);
		Application.loadedLevel = 3;
		// The goal is expected to stop the music and move the level index from 3 to 4.
		marble.SendMessage("OnTriggerEnter", new GameObject("Goal").AddComponent<Collider>());
		Assert.False(music.isPlaying);
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void LivesShown()
	{
		Program.GameController();
		GUITexture lives = Program.Lives();
		// The texture number is 9 minus the lives, so 8 lives show health1 and 1 life shows
		// health8.
		for (int left = 8; left >= 1; left--)
		{
			HealthGui.LIVES = left;
			Engine.Frame(0.1f);
			Assert.Equal("health" + (9 - left), lives.texture.name);
		}
		HealthGui.LIVES = 0;
		Engine.Frame(0.1f);
		Assert.Equal("GameOver", Application.loadedLevelName);
	}

	[Fact]
	public void Countdown()
	{
		Program.GameController();
		TextMesh text = Program.Timer();
		// Elapsed totals are 0.5 s for "119", 1.7 s for "118", 118.7 s still in Level and 119.7 s
		// in GameOver.
		Engine.Frame(0.5f);
		Assert.Equal("119", text.text);
		Engine.Frame(1.2f);
		Assert.Equal("118", text.text);
		Engine.Frame(117);
		Assert.Equal("Level", Application.loadedLevelName);
		Engine.Frame(1);
		Assert.Equal("GameOver", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(false, "GameOver")]
	[InlineData(true, "GameOver_iPad")]
	public void GameOver(bool pad, string scene)
	{
		GlobalVars.isPad = pad;
		// Clearing the scores means the list holds only this game's submission of 1.
		OpenFeintFacade.scores.Clear();
		gameController game = Program.GameController();
		Engine.Frame(0.1f);
		game.gameObject.SendMessage("scoreOne");
		HealthGui.LIVES = 3;
		game.gameOver();
		Assert.Equal(new[] { 1 }, OpenFeintFacade.scores["944696"]);
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Equal(8, HealthGui.LIVES);
		Assert.Null(GameObject.Find("gameController"));
	}

	[Fact]
	public void Leaderboards()
	{
		// Both controllers start logged out, so logging in must happen in the first frame.
		OpenFeintFacade.initialized = OpenFeintFacade.loggedIn = false;
		OpenFeintFacade.dashboards = 0;
		GameObject first = new GameObject("first");
		first.AddComponent<OpenFeintController>();
		new GameObject("later").AddComponent<OpenFeintController>();
		Engine.Frame(0.1f);
		Application.LoadLevel("Next");
		// Only the first controller survives the level load.
		Assert.Equal(new[] { first, null }, new[] { GameObject.Find("first"), GameObject.Find("later") });
		Assert.True(OpenFeintFacade.loggedIn);
		OpenFeintController.ReportScore(7, "board");
		first.SendMessage("Leaders");
		OpenFeintController.ViewDashboard();
		OpenFeintFacade.loggedIn = false;
		// The score 8 is sent while logged out and 9 is sent in the editor; only 7 may be
		// recorded. The two dashboard openings come from Leaders and ViewDashboard.
		OpenFeintController.ReportScore(8, "board");
		Application.isEditor = OpenFeintFacade.loggedIn = true;
		OpenFeintController.ReportScore(9, "board");
		Assert.Equal(new[] { 7 }, OpenFeintFacade.scores["board"]);
		Assert.Equal(2, OpenFeintFacade.dashboards);
	}

	[Fact]
	public void ScrollingTexture()
	{
		GameObject background = new GameObject("background");
		Renderer renderer = background.AddComponent<Renderer>();
		background.AddComponent<ScrollUV>().scrollSpeed_Y = 0.25f;
		Engine.Frame(0.5f);
		// The expectation is built from Time.time because the clock runs on from earlier tests;
		// the X rate of 0.5 is the one not set here.
		Assert.Equal(new Vector2(Time.time * 0.5f, Time.time * 0.25f), renderer.material.mainTextureOffset);
	}

	[Fact]
	public void HidingAPickup()
	{
		GameObject pickup = new GameObject("pickup");
		pickup.tag = "pickup";
		Renderer renderer = pickup.AddComponent<Renderer>();
		// Picking up hides the object and clears its tag, but the object stays in the scene.
		pickup.AddComponent<Pickup>().PickMeUp();
		Assert.False(renderer.enabled);
		Assert.Equal("Untagged", pickup.tag);
		Assert.Same(pickup, GameObject.Find("pickup"));
	}

	[Fact]
	public void PointsCounter()
	{
		score.SCORE = 4;
		GUIText text = new GameObject("score").AddComponent<GUIText>();
		GameObject points = new GameObject("points");
		points.tag = "points";
		// A hit on a "points" object must raise the score from 4 to 5 and remove that object.
		Program.Marble().SendMessage("OnCollisionEnter", new Collision { gameObject = points });
		Assert.Equal("5", text.text);
		Assert.Null(GameObject.Find("points"));
	}
}
