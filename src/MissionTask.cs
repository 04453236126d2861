/*
 * Counts kill milestones for the first mission set and keeps the running count in PlayerPrefs
 * under "MissionInt".
 */
using UnityEngine;
using UnityEngine.UI;

public class MissionTask : MonoBehaviour
{

	public int Missionval = 1;
	
	public bool Missiondone;
	public string Task1,Task2,Task3;
	public int missiontaskval;
	bool execute=false;

	void Start ()
	{

		Mission1 ();
	}
	
	
	void Update ()
	{
		int Killcount = PlayerPrefs.GetInt("FileKillScore");
		
		missiontaskval = PlayerPrefs.GetInt("MissionInt");
		if (Missionval == 1) {
		
			// Reaching 500 kills advances the counter once while this object lives.
			if (Killcount >= 500 && !execute) {
				execute = true;
				Debug.Log(Task2);
				Debug.Log("Done");
				missiontaskval +=1 ;
				// At 3 the set is marked done and the counter wraps, so a stored 2 becomes 3 and
				// then 0.
				if(missiontaskval >=3)
				{
					Missiondone=true;
					missiontaskval=0 ;
				}
				
			}
			
			// Written back every frame while Missionval is 1, even when unchanged.
			PlayerPrefs.SetInt("MissionInt",missiontaskval);
		}
		
	}
	public void Mission1 ()
	{
		if (Missionval == 1) {
			Task1 ="Complete distance of 5000" ;
			Task2 ="kill 5 enemies" ;
			Task3 ="Clear Level1" ;
			// Start runs this before any Update, so the move to Missionval 2 needs a later call.
			if(Missiondone)
			{
				Missionval =2;
				Missiondone = false;
			}
			
		}
	}
}
