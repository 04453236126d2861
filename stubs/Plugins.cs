// Stand-ins for the game's plug-ins, not rebuilt: the render effect (AmplifyMotionEffect), the ad
// services (AndroidAdMobBanner, the game's ad holder `ads`) and the leaderboard service
// (SA_Singleton<GooglePlayManager>). Each singleton makes itself on first use, keeps what it was
// told and logs it; none shows an ad or reaches a server.
using System.Collections.Generic;
using UnityEngine;

/// <summary>Motion blur on a camera: only switched on and off.</summary>
public class AmplifyMotionEffect : Behaviour
{
}

/// <summary>The ad banner: shown or hidden.</summary>
public class AndroidAdMobBanner
{
	internal static AndroidAdMobBanner made;

	public bool shown;

	public static AndroidAdMobBanner instance {
		get {
			if (made == null)
				made = new AndroidAdMobBanner ();
			return made;
		}
	}

	public void ShowBanner ()
	{
		shown = true;
		Debug.Log ("Banner ad shown");
	}

	public void HideBanner ()
	{
		shown = false;
		Debug.Log ("Banner ad hidden");
	}
}

/// <summary>The game's ad holder: an interstitial on request, and the banner's object.</summary>
public class ads : MonoBehaviour
{
	internal static ads made;

	public GameObject banner;
	public int interstitialsShown;

	public static ads instance {
		get {
			if (made == null) {
				made = new GameObject ("ads").AddComponent<ads> ();
				made.banner = new GameObject ("banner");
			}
			return made;
		}
	}

	public void ACTIVE_ins ()
	{
		interstitialsShown++;
		Debug.Log ("Interstitial ad shown");
	}
}

public class SA_Singleton<T> where T : class, new()
{
	internal static T made;

	public static T instance {
		get {
			if (made == null)
				made = new T ();
			return made;
		}
	}
}

/// <summary>The leaderboard service: the last score submitted to each board, and the board shown.</summary>
public class GooglePlayManager
{
	public readonly Dictionary<string, long> scores = new Dictionary<string, long> ();
	public string boardShown;

	public void submitScoreById (string leaderboardId, long score)
	{
		scores [leaderboardId] = score;
		Debug.Log ("Score " + score + " submitted to " + leaderboardId);
	}

	public void ShowLeaderBoardById (string leaderboardId)
	{
		boardShown = leaderboardId;
		Debug.Log ("Leaderboard shown: " + leaderboardId);
	}
}
