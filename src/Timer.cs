/*
 * Counts down 119 seconds on a TextMesh and calls gameOver when that time has passed.
 */
using UnityEngine;

public class Timer : MonoBehaviour
{	
	TextMesh textMesh;
	static float seconds = 119;
	public gameController otherScript;
	
	void Awake ()
	{
		otherScript = GameObject.Find("gameController").GetComponent<gameController>();
		Invoke("timeOver", 119);
	}
	
	void Start ()
	{
		// The field is static, so it is set back to 119 here for each new scene.
		seconds = 119;
		textMesh = GameObject.Find ("Timer").GetComponent<TextMesh>();
		textMesh.text = seconds.ToString();
		InvokeRepeating("Countdown", 1, 1);
	}
	
	void timeOver()
	{
		otherScript.gameOver();
		Destroy(this);
	}
	
	void Countdown()
	{
		// Subtracts one first, then stops repeating once the count reaches 0.
		if((seconds = seconds - 1) == 0)
		{
			CancelInvoke("Countdown");
		}
		textMesh.text = seconds.ToString();
	}
}
