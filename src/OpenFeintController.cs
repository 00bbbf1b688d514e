/*
 * Keeps one persistent object that wraps the leaderboard service, creating and initializing it on
 * start and exposing static score and dashboard calls. Inside the editor, the static calls do
 * nothing.
 */
using UnityEngine;

public class OpenFeintController : MonoBehaviour
{
	const string appName = "Marblelinth";
	const string key = "YOUR_OPENFEINT_PRODUCT_KEY";
	const string secret = "YOUR_OPENFEINT_PRODUCT_SECRET";
	const string id = "YOUR_OPENFEINT_APP_ID";
	
	static OpenFeintFacade openFeint;
	static OpenFeintController instance;

	void Awake ()
	{		
		// The first instance survives scene loads, and any later copy destroys its whole object.
		if(instance == null)
		{
			instance = this;
			DontDestroyOnLoad(this);
		}
		else
		{
			Destroy(gameObject);
		}	
	}

	void  Start ()
	{
		
		openFeint = new OpenFeintFacade();
		Init();
	}

	public void  Leaders ()
	{
		openFeint.LaunchDashboard();
	}

	public static void  Init ()
	{
        if (!Application.isEditor) {
		// Initializes only when no user is logged in and the service is not yet initialized.
		if(!openFeint.isUserLoggedIn() && !openFeint.isInitialized())
		{
			Debug.Log("---- INIT OpenFeint ----");
			openFeint.Init(appName, key, secret, id, 1);
			}
		}
	}

	public static void ReportScore(int score, string leaderboard)
	{
        if (!Application.isEditor) {
		// Scores are submitted only for a logged-in user.
		if(openFeint.isUserLoggedIn())
		{
			openFeint.SubmitScore(leaderboard, score);
			}
		}
	}

	public static void ViewDashboard()
	{
        if (!Application.isEditor) {
		openFeint.OpenDashboard();
		}
	}
}
