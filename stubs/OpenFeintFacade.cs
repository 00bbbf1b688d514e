// Stands in for the OpenFeint leaderboard and sign-in service: one service, so its state is static.
using System.Collections.Generic;

public class OpenFeintFacade
{
	public static bool initialized, loggedIn;
	public static Dictionary<string, List<int>> scores = new Dictionary<string, List<int>>();
	public static int dashboards;

	public void Init(string appName, string key, string secret, string id, int option) { initialized = loggedIn = true; }
	public bool isUserLoggedIn() { return loggedIn; }
	public bool isInitialized() { return initialized; }

	public void SubmitScore(string leaderboard, int score)
	{
		scores.TryAdd(leaderboard, new List<int>());
		scores[leaderboard].Add(score);
	}

	public void LaunchDashboard() { dashboards++; }
	public void OpenDashboard() { dashboards++; }
}
