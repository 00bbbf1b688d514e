/*
 * Counts collisions with objects tagged points, destroying each one and showing the static total
 * in the score GUIText.
 */
using UnityEngine;

public class score : MonoBehaviour
{
	public static int SCORE;
	
	void Start()
	{
	}
	
	void OnCollisionEnter(Collision collision)
	{
		
		if (collision.gameObject.tag == "points")
		{
			
			Destroy(collision.gameObject);
			
			SCORE ++;
			
			GameObject.Find("score").guiText.text = SCORE + "";
			}
	}
}
