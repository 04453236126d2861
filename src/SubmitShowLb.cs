/*
 * Each frame reloads the last saved score from PlayerPrefs; SubmitAndShow posts that score to a
 * Google Play leaderboard, then opens it.
 */
using UnityEngine;

public class SubmitShowLb : MonoBehaviour {
	private int totalScore;
	long myTotalScore;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// Re-reading every frame keeps totalScore current whenever SubmitAndShow runs.
		totalScore=PlayerPrefs.GetInt("LastScore_pref");
		myTotalScore = totalScore;
		Debug.Log (myTotalScore);
	}

	public void SubmitAndShow ()
	{
		SA_Singleton<GooglePlayManager>.instance.submitScoreById("YOUR_LEADERBOARD_ID", totalScore);
		SA_Singleton<GooglePlayManager>.instance.ShowLeaderBoardById("YOUR_LEADERBOARD_ID");


	}


	public void ShowLb(){

	}

}
