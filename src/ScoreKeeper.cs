/*
 * Handles the ball's hazards and rewards: holes cost a life and respawn the ball, the goal loads
 * the next scene, and pickups add a point through gameController.
 */
using UnityEngine;

public class ScoreKeeper : MonoBehaviour {
	
	public Transform explosionPrefab;

	private Vector3 StartPos;
	public GameObject tellWho;
	public GameObject impact;
	public GameObject musicAudio;
	
	// Use this for initialization
	void Awake () 
	{
		
		tellWho = GameObject.Find("gameController");
		
		StartPos = transform.position;
	}
	
	void Start()
	{
		musicAudio.audio.Play();
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "holes")
		{
			HealthGui.LIVES--;
			// Each fall raises the respawn point by 0.1, so after three falls it sits 0.3 above
			// the start.
			StartPos.y += 0.1f;
			transform.position = StartPos;
		}
		else if(other.gameObject.name == "Goal")
		{
			musicAudio.audio.Stop();
			Application.LoadLevel(Application.loadedLevel + 1);
		}
	}
	
	void OnCollisionEnter(Collision bump)
	{
		
		// Looks the controller up again if the reference is missing.
		if(null == tellWho) 
		{
			tellWho = GameObject.Find("gameController");
		}
		
		if (bump.gameObject.tag == "pickup")
		{
			
			tellWho.SendMessage("scoreOne");
			
			Destroy(bump.gameObject);
			Instantiate (explosionPrefab, transform.position, Quaternion.identity);
			impact.audio.Play();
		}
	}
	
	void Update ()
		
	{
		if (Input.GetKey("escape")) {
			
			Application.Quit();
		}
	}
}
