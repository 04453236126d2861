using UnityEngine;

/// <summary>
/// Every method is empty, so attaching this changes nothing.
/// </summary>
public class getdata : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
