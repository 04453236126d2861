using UnityEngine;

/// <summary>
/// Every method is empty, so attaching this has no effect.
/// </summary>
public class countdown1 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void StartRoutine(){

	}

}
