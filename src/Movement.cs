/*
 * Runs two timers whose flags others read through ReturnTF and Rockettf: doornot flips every 0.3 s
 * and rockettf every 10 s, both starting after 1 s.
 */
using UnityEngine;

public class Movement : MonoBehaviour
{
	public bool doornot;

	public bool rockettf;
	// Use this for initialization
	void Start ()
	{
		Time.timeScale = 1;
		InvokeRepeating("changeDo",1f,0.3f);
		InvokeRepeating ("ChangeRocket",1,10f);
	}
	
	void changeDo()
	{
		if(doornot)
		{
			doornot=false;
		}
		
		else
		{
			doornot=true;
		}
	}
	void ChangeRocket()
	{
		if(rockettf)
		{
			rockettf=false;
		}

		else
		{
			rockettf=true;
		}
	}
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	public bool ReturnTF()
	{
		return doornot;
	}
	
	public bool Rockettf()
	{
		return rockettf;
	}

}
