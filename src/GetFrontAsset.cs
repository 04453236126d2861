/*
 * Each frame, casts a ray straight down from this object. When it hits a "car"-tagged object
 * nearer than 70 units, it logs the distance and calls GoLeft, which casts the same downward ray
 * and only logs the name of what it hits.
 */
using UnityEngine;

public class GetFrontAsset : MonoBehaviour {

	private Ray ray;
	private RaycastHit hit;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		RaycastHit downHit;
		Ray downRay = new Ray (transform.position, Vector3.down);
		if (Physics.Raycast (downRay, out downHit)) {
						if (downHit.transform.gameObject.tag == "car"&& downHit.distance < 70) {
								Debug.Log (downHit.distance);
								GoLeft ();
						}
				}
	}

	void GoLeft(){
		ray.origin = transform.position;
		ray.direction = Vector3.down;
		if (Physics.Raycast (ray, out hit)) {
						Debug.Log (hit.transform.gameObject.name);
				}
	}
}
