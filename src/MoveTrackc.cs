/*
 * Scrolls this object backward each frame and raises its speed on a timer whose delay, step and
 * cap depend on a level number. Start picks one tier and schedules SpeedInc with InvokeRepeating.
 * SpeedInc adds the step until the cap is reached and then cancels. Update reads the static
 * GameManager.Boost to choose normal or 2.5× movement.
 */
using UnityEngine;

public class MoveTrackc : MonoBehaviour 
{
	
	public float speed;
	private float inc;
	private AmplifyMotionEffect speedeffect;
	private int GetLevel ;
	private float incspeed,MaxSpeed;
	// Use this for initialization
	void Start () 
	{
		// With GetLevel at 15, only the level-15 branch runs: first step after 25 s, then every 10
		// s, step 0.16, cap 0.57.
		GetLevel = 15;
		// Each level has its own block, and no value below 1 matches, so such a level schedules no
		// increase.
		if(GetLevel == 1)
		{
			InvokeRepeating("SpeedInc",10,30);
			incspeed = 0.1f;
			MaxSpeed =0.5f;
		}
		
		if(GetLevel == 2)
		{
			InvokeRepeating("SpeedInc",10,30);
			incspeed = 0.1f;
			MaxSpeed =0.51f;
		}
		
		
		
		if(GetLevel == 3)
		{
			InvokeRepeating("SpeedInc",10,25);
			incspeed = 0.1f;
			MaxSpeed =0.51f;
		}
		if(GetLevel == 4)
		{
			InvokeRepeating("SpeedInc",10,25);
			incspeed = 0.1f;
			MaxSpeed =0.52f;
		}
		
		
		
		if(GetLevel == 5)
		{
			InvokeRepeating("SpeedInc",30,20);
			incspeed = 0.12f;
			MaxSpeed =0.52f;
		}
	
		
		
		if(GetLevel == 6)
		{
			InvokeRepeating("SpeedInc",30,18);
			incspeed = 0.12f;
			MaxSpeed =0.52f;
		}
		
		
		
		if(GetLevel == 7)
		{
			InvokeRepeating("SpeedInc",30,15);
			incspeed = 0.135f;
			MaxSpeed =0.53f;
		}
		
		
		
		if(GetLevel == 8)
		{
			InvokeRepeating("SpeedInc",30,15);
			incspeed = 0.14f;
			MaxSpeed =0.53f;
		}
		
		
		
		if(GetLevel == 9)
		{
			InvokeRepeating("SpeedInc",30,15);
			incspeed = 0.15f;
			MaxSpeed =0.54f;
		}
		
		
		
		
		if(GetLevel == 10)
		{
			InvokeRepeating("SpeedInc",30,15);
			incspeed = 0.15f;
			MaxSpeed =0.54f;
		}
		
		
		if(GetLevel == 11)
		{
			InvokeRepeating("SpeedInc",30,10);
			incspeed = 0.15f;
			MaxSpeed =0.55f;
		}
		
		if(GetLevel == 12)
		{
			InvokeRepeating("SpeedInc",30,10);
			incspeed =0.15f;
			MaxSpeed =0.55f;
		}
		
		if(GetLevel == 13)
		{
			InvokeRepeating("SpeedInc",25,10);
			incspeed =0.15f;
			MaxSpeed =0.56f;
		}
		if(GetLevel == 14)
		{
			InvokeRepeating("SpeedInc",25,10);
			incspeed =0.15f;
			MaxSpeed =0.56f;
		}
		
		
		if(GetLevel == 15)
		{
			InvokeRepeating("SpeedInc",25,10);
			incspeed =0.16f;
			MaxSpeed =0.57f;
		}
		
		if(GetLevel == 16)
		{
			InvokeRepeating("SpeedInc",25,10);
			incspeed =0.16f;
			MaxSpeed =0.57f;
		}
		
		if(GetLevel == 17)
		{
			InvokeRepeating("SpeedInc",25,10);
			incspeed =0.16f;
			MaxSpeed =0.58f;
		}
		
		if(GetLevel == 18)
		{
			InvokeRepeating("SpeedInc",25,10);
			incspeed =0.16f ;
			MaxSpeed =0.59f;
		}
		
		if(GetLevel == 19)
		{
			InvokeRepeating("SpeedInc",22,10);
			incspeed =0.16f;
			MaxSpeed =0.6f;
		}
		
		
		
		
		if(GetLevel == 20)
		{
			InvokeRepeating("SpeedInc",22,10);
			incspeed =0.17f;
			MaxSpeed =0.61f;
		}
		if(GetLevel == 21)
		{
			InvokeRepeating("SpeedInc",22,10);
			incspeed =0.17f;
			MaxSpeed =0.63f;
		}
		
		if(GetLevel == 22)
		{
			InvokeRepeating("SpeedInc",22,8);
			incspeed =0.17f ;
			MaxSpeed =0.65f;
		}
		
		if(GetLevel == 23)
		{
			InvokeRepeating("SpeedInc",22,8);
			incspeed =0.17f;
			MaxSpeed =0.66f;
		}
		
		if(GetLevel == 24)
		{
			InvokeRepeating("SpeedInc",22,8);
			incspeed =0.18f;
			MaxSpeed =0.68f;
		}
		
		// Every level from 25 up shares the fastest tier.
		if(GetLevel >= 25)
		{
			InvokeRepeating("SpeedInc",20,5);
			incspeed =0.19f;
			MaxSpeed =0.7f;
		}
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(GameManager.Boost == false)
		{
			this.transform.Translate(Vector3.back * Time.deltaTime  * (speed + inc * 0.05f));
		}
		
		else
		{
		// Boost multiplies the whole rate by 2.5, so a speed of 0.4 moves 1.0 unit per second.
		this.transform.Translate(Vector3.back * Time.deltaTime * (speed + inc * 0.05f) *2.5f );
		}


	}
	void SpeedInc()
	{
		
		 speed = speed + incspeed;
		// The cap is checked after adding, so speed can pass it: starting at 0.3 with step 0.16 it
		// goes 0.46, then 0.62, and stops.
		if(speed >= MaxSpeed)
		{
			// CancelInvoke with no arguments stops every pending Invoke on this component.
			CancelInvoke();
		}
		
	}
	
}
