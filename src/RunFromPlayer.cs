using UnityEngine;

public class RunFromPlayer : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		                                                                                                                         
	}
	
	// Update is called once per frame
	void Update () {

		// Finds the player by tag every frame. Within 60 units, this object moves forward 10 units
		// per second.
		float distance = Vector3.Distance(transform.position, GameObject.FindGameObjectWithTag("playersbike").transform.position);
		if (distance < 60) {
			Debug.Log("Runing");
			transform.Translate (Vector3.forward * 10 * Time.deltaTime);
				}
	}
}
