/*
 * Loads the saved state string for the plane level stored under "PlaneLevel" and splits it at
 * letter markers.
 */
using UnityEngine;

public class PlaneStatus : MonoBehaviour 
{
	int mgval;
	int sgval;
	int agval;
	int rgval;
	
	
	public int MainGun;
	public int SideGun;
	public int Armor;
	public int Rocket;


	public int ShipLevel;
	public string NewPlaneStatus;
	
	// Use this for initialization
	void Start ()
	{
		ShipLevel = PlayerPrefs.GetInt ("PlaneLevel");



		
		// Only levels 0 to 6 have a key, so any other level leaves NewPlaneStatus as it was.
		if(ShipLevel == 0)
		{
			NewPlaneStatus = PlayerPrefs.GetString ("PlaneState0");
		}
		if(ShipLevel == 1)
		{
			NewPlaneStatus = PlayerPrefs.GetString ("PlaneState1");
		}
		if(ShipLevel == 2)
		{
			
			NewPlaneStatus = PlayerPrefs.GetString ("PlaneState2");
		}
		if(ShipLevel == 3)
		{
			
			NewPlaneStatus = PlayerPrefs.GetString ("PlaneState3");
		}
		if(ShipLevel == 4)
		{
			
			NewPlaneStatus = PlayerPrefs.GetString ("PlaneState4");
		}
		if(ShipLevel == 5)
		{
			
			NewPlaneStatus = PlayerPrefs.GetString ("PlaneState5");
		}
		if(ShipLevel == 6)
		{
			
			NewPlaneStatus = PlayerPrefs.GetString ("PlaneState6");
		}

		
		// Split cuts at each of M, S, R and A, and a string that starts with one of them yields an
		// empty first element.
		string[] newgundata = NewPlaneStatus.Split(new char[]{'M', 'S', 'R', 'A'});
		

	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
