/*
 * Moves the material's texture offset linearly with time; at 0.5 per second, after 4 seconds the
 * offset is (2, 2).
 */
using UnityEngine;

public class ScrollUV : MonoBehaviour{
	
	public float scrollSpeed_X = 0.5f;
    public float scrollSpeed_Y = 0.5f;
	
	public void Main ()
	{
		
	}
		
	public void Update () {
		float x = Time.time * scrollSpeed_X;
        float y = Time.time * scrollSpeed_Y;
		renderer.material.mainTextureOffset = new Vector2(x, y);
	}
}
