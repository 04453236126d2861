using UnityEngine;

/// <summary>
/// The run's kill score, saved under FileKillScore: 50 for each enemy killed, 0 when the run starts.
/// </summary>
public class KillScore : MonoBehaviour {
	int score;

	void Start () {
		PlayerPrefs.SetInt("FileKillScore", score);
	}

	public void setTrue () {
		score += 50;
		PlayerPrefs.SetInt("FileKillScore", score);
	}
}
