using UnityEngine;

public class EnemyCarSpeed : MonoBehaviour {
	public float speed;
	private Transform ply;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The car moves along its local forward axis at speed units per second, and each boost
		// adds 10.
		transform.Translate(Vector3.forward*Time.deltaTime*speed);

	}
	public void BoostSpeed () {
				speed += 10;
		}
}
