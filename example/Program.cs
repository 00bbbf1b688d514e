// Does the engine's part: builds the scenes, plays them with Engine.Frame, reports what physics would.
using System;
using UnityEngine;

public class Program
{
	public static UIPanelManager Menu()
	{
		// The Menu behaviour gets this object's panel manager, and its current field then shows
		// which panel was brought in.
		GameObject menu = new GameObject("Menu");
		UIPanelManager panels = menu.AddComponent<UIPanelManager>();
		menu.AddComponent<Menu>().mainMenu = panels;
		return panels;
	}

	public static gameController GameController()
	{
		GameObject go = new GameObject("gameController");
		gameController game = go.AddComponent<gameController>();
		game.scoreText = go.AddComponent<TextMesh>();
		game.scoreText.text = "0";
		// The prefab stays in the scene as an ordinary object. Instantiate copies its tag and
		// every component except Transform, so each clone is named "pickup(Clone)" and has its own
		// Renderer and Pickup.
		game.pickupPrefab = new GameObject("pickup");
		game.pickupPrefab.tag = "pickup";
		game.pickupPrefab.AddComponent<Renderer>();
		game.pickupPrefab.AddComponent<Pickup>();
		return game;
	}

	public static TextMesh Timer()
	{
		GameObject timer = new GameObject("Timer");
		TextMesh countdown = timer.AddComponent<TextMesh>();
		timer.AddComponent<Timer>();
		return countdown;
	}

	public static GUITexture Lives()
	{
		GameObject lives = new GameObject("lives");
		GUITexture shown = lives.AddComponent<GUITexture>();
		HealthGui health = lives.AddComponent<HealthGui>();
		// Reflection fills the public fields health1 to health8 with textures named after each
		// field, so the texture name read later tells which field is being shown.
		for (int i = 1; i <= 8; i++)
			typeof(HealthGui).GetField("health" + i).SetValue(health, new Texture2D { name = "health" + i });
		return shown;
	}

	static GameObject Sound(string name)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<AudioSource>();
		return go;
	}

	public static GameObject Marble()
	{
		GameObject marble = new GameObject("marble");
		marble.AddComponent<Rigidbody>();
		marble.AddComponent<Controller>();
		ScoreKeeper keeper = marble.AddComponent<ScoreKeeper>();
		keeper.explosionPrefab = new GameObject("explosion").transform;
		keeper.impact = Sound("impact");
		keeper.musicAudio = Sound("music");
		marble.AddComponent<score>();
		return marble;
	}

	static void Main(string[] args)
	{
		// The width decides which menu scene start-up loads, as the StartUp test shows; with no
		// argument the width is 960.
		Screen.width = args.Length > 0 ? int.Parse(args[0]) : 960;
		new GameObject("Startup").AddComponent<Startup>();
		Engine.Frame(0.1f);
		Console.WriteLine("start-up loads " + Application.loadedLevelName);
		UIPanelManager panels = Menu();
		// Start runs in this first frame, and the MainMenu test finds the panel only more than 0.9
		// s later, so the 1.1-second frame is long enough.
		Engine.Frame(0.1f);
		Engine.Frame(1.1f);
		Console.WriteLine("menu brings in " + panels.current);

		gameController game = GameController();
		new GameObject("OpenFeint").AddComponent<OpenFeintController>();
		TextMesh countdown = Timer();
		GUITexture lives = Lives();
		new GameObject("score").AddComponent<GUIText>();
		GameObject marble = Marble();
		GameObject background = new GameObject("background");
		Renderer scrolled = background.AddComponent<Renderer>();
		background.AddComponent<ScrollUV>();
		Collider holes = new GameObject("holes").AddComponent<Collider>();

		// The tilt is set before the frame so Controller reads it during that frame; the printed
		// velocity is what AddForce added in one step.
		Input.acceleration = new Vector3(0.3f, 0.4f, 0);
		Engine.Frame(0.1f);
		Vector3 push = marble.GetComponent<Rigidbody>().velocity;
		Console.WriteLine("tilt push ({0}, {1}, {2})", push.x, push.y, push.z);
		// Engine.Frame keeps running an invocation while it is due, so a repeating one fires once
		// per period inside this one 6-second frame.
		Engine.Frame(6);
		GameObject pickup, hit = null;
		// Each clone found is renamed so that Find moves on to the next one; hit ends as the last
		// clone, or null if none was spawned.
		while ((pickup = GameObject.Find("pickup(Clone)")) != null)
		{
			Vector3 at = pickup.transform.position;
			Console.WriteLine("a pickup at ({0:0.00}, {1}, {2:0.00})", at.x, at.y, at.z);
			pickup.name = "pickup seen";
			hit = pickup;
		}
		marble.SendMessage("OnCollisionEnter", new Collision { gameObject = hit });
		Console.WriteLine("a pickup hit: score " + game.scoreText.text);
		marble.SendMessage("OnTriggerEnter", holes);
		Engine.Frame(0.1f);
		Console.WriteLine("in the hole: lives {0}, {1}", HealthGui.LIVES, lives.texture.name);
		Vector2 offset = scrolled.material.mainTextureOffset;
		Console.WriteLine("scroll offset ({0:0.00}, {1:0.00}); countdown {2}", offset.x, offset.y, countdown.text);
		// 120 one-second frames let the countdown run out, as in the Countdown test, before the
		// level name is printed.
		for (int second = 0; second < 120; second++)
			Engine.Frame(1);
		Console.WriteLine("countdown {0}, game over loads {1}", countdown.text, Application.loadedLevelName);
		Console.WriteLine("leaderboard 944696 has " + string.Join(", ", OpenFeintFacade.scores["944696"]));
	}
}
