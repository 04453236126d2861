using UnityEngine;

public class fintdist : MonoBehaviour {
	public GameObject cube;
	public GameObject Player;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Logs the cube-to-player distance every frame. Both references must be set.
		float fdist = Vector3.Distance (cube.transform.position, Player.transform.position);
		Debug.Log (fdist);
	}
}
