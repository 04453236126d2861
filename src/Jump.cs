using UnityEngine;

public class Jump : MonoBehaviour {

	private int rotationSpeed = 100;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Scaled by frame time so torque per second does not depend on frame rate.
		float rotation = Input.GetAxis("Horizontal") * rotationSpeed;
		rotation *= Time.deltaTime;
		rigidbody.AddRelativeTorque(Vector3.back * rotation);
	}
}
