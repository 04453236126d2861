using UnityEngine;

/// <summary>
/// Reads the saved final level but does nothing with it yet.
/// </summary>
public class LevelSpeed : MonoBehaviour {
	private int getlevel;

	// Use this for initialization
	void Start () {
		getlevel=PlayerPrefs.GetInt("FinalLevel");
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
