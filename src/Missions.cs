/*
 * Copies Task1 from the MissionTask on the same GameObject into Taska once, at Start.
 */
using UnityEngine;

public class Missions : MonoBehaviour
{

	public MissionTask missions;

	public string Taska;

	void Start ()
	{
		missions = GetComponent<MissionTask> ();
		Taska = missions.Task1;
		Debug.Log (missions.Task1);
	}
	
	
	void Update ()
	{
		
	}
}
