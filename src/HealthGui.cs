/*
 * Shows the remaining lives as one of eight textures and calls the game-over routine when they run
 * out.
 */
using UnityEngine;

public class HealthGui : MonoBehaviour {
	
	public gameController otherScript;
	public Texture2D health1;
	public Texture2D health2;
	public Texture2D health3;
	public Texture2D health4;
	public Texture2D health5;
	public Texture2D health6;
	public Texture2D health7;
	public Texture2D health8;
	/// <summary>
	/// Shared counter that ScoreKeeper lowers and gameController resets to 8.
	/// </summary>
	public static int LIVES = 8;
	
	
	void Awake () {
		otherScript = GameObject.Find("gameController").GetComponent<gameController>();
	}
	
	void Update () {
		// Eight lives show health1 and one shows health8; values outside 0 to 8 leave the texture
		// as it is.
		switch (LIVES)
		{
		case 8:  guiTexture.texture = health1; break;
		case 7:  guiTexture.texture = health2; break;
		case 6:  guiTexture.texture = health3; break;
		case 5:  guiTexture.texture = health4; break;
		case 4:  guiTexture.texture = health5; break;
		case 3:  guiTexture.texture = health6; break;
		case 2:  guiTexture.texture = health7; break;
		case 1:  guiTexture.texture = health8; break;
		case 0:  otherScript.gameOver();break;
		}
	}
}
