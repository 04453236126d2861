/*
 * Spins the object about its local downward axis at speed degrees per second.
 */
using UnityEngine;

public class Rotate : MonoBehaviour 
{
	
	public float speed ;

	void Start () 
	{ 
		
	}
	
	void Update () 
	{ 
		transform.Rotate(-Vector3.up,   Time.deltaTime * speed);   	
		
	}

	public void Slideval()
	{

	
	}
}
