/*
 * Hides a pickup and clears its tag, so checks on its tag no longer match it.
 */
using UnityEngine;

public class Pickup : MonoBehaviour {
	
	GameObject thisGameObject;
	Renderer thisRenderer;
	
	// Use this for initialization
	void Awake () {
		thisGameObject = gameObject;
		thisRenderer = renderer;
		
	}
	
	public void PickMeUp()
	{
		thisRenderer.enabled = false;
        thisGameObject.tag = "Untagged";
	}
}
