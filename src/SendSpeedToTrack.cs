using UnityEngine;

/// <summary>
/// No behaviour yet.
/// </summary>
public class SendSpeedToTrack : MonoBehaviour 
{
 
	// Use this for initialization
	void Start ()
	{
	}

	// Update is called once per frame
	void Update () 
	{
		
	}
}
