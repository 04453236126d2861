/*
 * Steers sideways from device tilt. Each frame it clamps x between leftclamp and rightclamp and y
 * to 0, moves along local x by three times the negative tilt, and rolls the parent by the tilt.
 * Start seeds "boost" at 1 and finds Moveobj on the "ply" object.
 */
using UnityEngine;

public class Sensors : MonoBehaviour {
private float acceleration;
	Animator anim;
	Moveobj obj;
	
	public float leftclamp ,rightclamp;
	// Use this for initialization
	void Start () {
			if(!PlayerPrefs.HasKey("boost"))
				{
					PlayerPrefs.SetFloat("boost" , 1f);
				}

		anim = GetComponent<Animator> ();
		GameObject player = GameObject.FindGameObjectWithTag("ply");
		obj = player.GetComponent<Moveobj> ();
	}

	// Update is called once per frame
	void Update () {
		Vector3 clamped = transform.position;
				clamped.x = Mathf.Clamp (clamped.x, leftclamp, rightclamp);
		clamped.y = Mathf.Clamp (clamped.y, 0, 0);
		transform.position = clamped;

		Quaternion rotfinal = transform.rotation;

		transform.rotation = rotfinal;
		// Clamping runs before this move, so x can leave the range until the next frame.
		transform.Translate (-Input.acceleration.x*3, 0, 0);
		float tilt = Input.acceleration.x;


		transform.parent.transform.rotation = Quaternion.Euler (-tilt, 0, tilt);
	}

	void animateleft(){

	}
}
