/*
 * Each frame compares the distance between PPlane and Cube with the previous frame's value and
 * tilts PPlane about its x axis one way when the distance shrank and the other when it grew.
 */
using UnityEngine;

public class Directioncsharp : MonoBehaviour {
	public GameObject PPlane,Cube;
	float distance;
	Animation anim ;
	float lastdist=20.0281f;
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
		distance=Vector3.Distance(PPlane.transform.position,Cube.transform.position);
		if(distance==lastdist)
		{
			Debug.Log("Idle");
		}
		if(distance<lastdist){
			Debug.Log (distance);
			Debug.Log ("Right");
			PPlane.transform.Rotate(Vector3.right*Time.deltaTime);
		}
		if(distance>lastdist)
		{
			Debug.Log("Left");
			PPlane.transform.Rotate(Vector3.left*Time.deltaTime);
		}
		// Kept so the next frame compares against this one.
		lastdist=distance;
	}
}
