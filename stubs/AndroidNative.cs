// Stand-in for the Android native plug-in (analytics, Play Games, native dialogs): each call is printed with its arguments.
using System;
using UnityEngine;

public class SA_Singleton<T> where T : class, new()
{
	private static T _instance = null;

	public static T instance
	{
		get
		{
			if (_instance == null) _instance = new T();
			return _instance;
		}
	}
}

public class AndroidGoogleAnalytics : SA_Singleton<AndroidGoogleAnalytics>
{
	public void StartTracking() { Debug.Log("[Analytics] StartTracking"); }

	public void SetTrackerID(string trackingID) { Debug.Log("[Analytics] SetTrackerID: " + trackingID); }

	public void SendView(string screen) { Debug.Log("[Analytics] SendView: " + screen); }
}

public class GooglePlayConnection : SA_Singleton<GooglePlayConnection>
{
	public void connect() { Debug.Log("[PlayGames] connect"); }
}

public class GooglePlayManager : SA_Singleton<GooglePlayManager>
{
	public void submitScoreById(string leaderboardId, int score) { Debug.Log("[PlayGames] submitScoreById: " + leaderboardId + " " + score); }

	public void reportAchievementById(string achievementId) { Debug.Log("[PlayGames] reportAchievementById: " + achievementId); }

	public void ResetAllAchievements() { Debug.Log("[PlayGames] ResetAllAchievements"); }

	public void resetLeaderBoard(string leaderboardId) { Debug.Log("[PlayGames] resetLeaderBoard: " + leaderboardId); }
}

public enum AndroidDialogResult { YES, NO }

// Waits on a GameObject named AndroidDialog for the device's answer, the message Answer with "YES" or "NO".
public class AndroidDialog : MonoBehaviour
{
	public event Action<AndroidDialogResult> OnComplete;

	public static AndroidDialog Create(string title, string message)
	{
		Debug.Log("[Dialog] " + title + ": " + message);
		return new GameObject("AndroidDialog").AddComponent<AndroidDialog>();
	}

	void Answer(string result)
	{
		if (OnComplete != null) OnComplete((AndroidDialogResult)Enum.Parse(typeof(AndroidDialogResult), result));
		Destroy(gameObject);
	}
}
