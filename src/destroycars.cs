/*
 * Destroys any car, coin or fuel object that collides with this one.
 */
using UnityEngine;

public class destroycars : MonoBehaviour {

	void OnCollisionEnter(Collision col) {
		if (col.gameObject.tag == "car" || col.gameObject.tag == "coin" || col.gameObject.tag == "fuel") {
			Destroy(col.gameObject);
				}
	}
}
