using UnityEngine;

public class FacebookScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Loads the scene named FB.
	/// </summary>
	public void FacebookClick()
	{
		Application.LoadLevel("FB");
	}
}
