// Stands in for the menu kit's panel manager: it records the panel brought in.
using UnityEngine;

public class UIPanelManager : MonoBehaviour
{
	public string current;

	public void BringIn(string panelName) { current = panelName; }
}
