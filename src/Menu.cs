/*
 * Brings in the main panel one second after start; Escape quits the application.
 */
using UnityEngine;

public class Menu : MonoBehaviour
{	
	public UIPanelManager mainMenu;
	
	void Start()
	{
		Invoke("Begin", 1);
	}
	
	void Update()
	{
		if (Input.GetKey("escape")) {
		Application.Quit();
	}
	}
	
	public void Begin()
	{
		mainMenu.BringIn("Main Panel");
	}
}
