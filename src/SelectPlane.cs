using UnityEngine;

/// <summary>
/// No behaviour yet; NewSelectPlane does nothing.
/// </summary>
public class SelectPlane : MonoBehaviour
{

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void NewSelectPlane()
	{
	
	}
	



}
