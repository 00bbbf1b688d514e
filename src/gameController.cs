/*
 * Keeps the score, spawns pickups at random spots, and on game over submits the score, loads the
 * game-over scene and resets lives.
 */
using UnityEngine;

public class gameController : MonoBehaviour 
{
	public static OpenFeintFacade openFeint;
	public static gameController instance;
	public GameObject pickupPrefab;
	public TextMesh scoreText;
	public int score;
	
	void Awake()
	{
		if(instance == null)
		{
			instance = this;
			DontDestroyOnLoad(this);
		}
		else
		{
			Destroy(gameObject);
		}
		// Runs for every instance, first 2 seconds after Awake and then every 4 seconds.
		InvokeRepeating ("spawnPickup", 2, 4);
	}
	
	void Start()
	{
		openFeint = new OpenFeintFacade();
		Screen.sleepTimeout = 0;
		spawnPickup();
	}

	void scoreOne ()
	{
		// The score is read back from the displayed text, so that text must hold an integer.
		score = int.Parse(scoreText.text);
		score++;
		scoreText.text = score.ToString();
		DontDestroyOnLoad(gameObject);
	}
	
	public void gameOver()
	{
		CancelInvoke("spawnPickup");
		openFeint.SubmitScore("944696", score);
		if(!GlobalVars.isPad)
			{
			Application.LoadLevel("GameOver");
		} else {
			Application.LoadLevel("GameOver_iPad");
		}
		score = 0;
		Destroy(gameObject);
		HealthGui.LIVES = 8;
		Destroy (this);
	}
	
	void spawnPickup()
	{
		// x and z each fall between -10 and 10, at height 1.
		Vector3 pickupCoord = new Vector3(Random.Range(-10f, 10f), 1, Random.Range(-10f, 10f));
		Instantiate (pickupPrefab, pickupCoord, Quaternion.identity);
	}
}
