/*
 * Turns four saved upgrade strings, one per slot (main gun, side gun, armor and the R slot), into
 * one combined record per plane level. Each string is read as a plane level, a slot letter and a
 * grade, such as "2M3". A missing string falls back to ShipLevel with grade 0. When all four level
 * parts equal the same level from 0 to 6, the grades are joined and saved under that level's key;
 * otherwise nothing is written.
 */
using UnityEngine;

public class SetPDetails : MonoBehaviour {

	string MGPlaneState;
	string AGPlaneState;
	string SGPlaneState;
	string RGPlaneState;
	int MPlaneLevel;
	int SPlaneLevel;
	int RPlaneLevel;
	int APlaneLevel;
	int Mg;
	int Sg;
	int Ag;
	int Rg;
	public int checkMg;
	public int checkSg;
	public int checkRg;
	public int checkAg;
	/// <summary>
	/// Loaded from PlayerPrefs in Start. It becomes the level part of any slot string not yet
	/// saved, so SetDetails calls made before Start use the field's existing value.
	/// </summary>
	public int ShipLevel;
	
	void Start () {
		ShipLevel = PlayerPrefs.GetInt("PlaneLevel");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Each Set method loads one slot string, but SetDetails rereads all four keys itself, so the
	/// saved result depends only on PlayerPrefs.
	/// </summary>
	public void SetmainGun(){
		MGPlaneState = PlayerPrefs.GetString ("MgPlaneStates");
		SetDetails ();

		
	}
	
	public void SetSidegun(){
		SGPlaneState = PlayerPrefs.GetString ("SgPlaneStates");
		SetDetails ();
		
	}
	
	public void SetArmor(){
		AGPlaneState = PlayerPrefs.GetString ("AgPlaneStates");
		SetDetails ();
		
	}
	
	public void SetRg(){
		RGPlaneState = PlayerPrefs.GetString ("RgPlaneStates");
		SetDetails ();
		
	}
	
	
	/// <summary>
	/// Rebuilds the grade record for the level shared by all four slots and saves it under
	/// "PlaneState" followed by that level.
	/// </summary>
	public void SetDetails(){
		
		MGPlaneState = PlayerPrefs.GetString ("MgPlaneStates");
		SGPlaneState = PlayerPrefs.GetString ("SgPlaneStates");
		AGPlaneState = PlayerPrefs.GetString ("AgPlaneStates");
		RGPlaneState = PlayerPrefs.GetString ("RgPlaneStates");
		
		// Empty or missing slot strings default to grade 0 at ShipLevel; with ShipLevel 2 the main
		// gun string becomes "2M0".
		if(MGPlaneState == string.Empty || MGPlaneState == null)
			MGPlaneState = ShipLevel+ "M" +0; 
		
		if(SGPlaneState == string.Empty || SGPlaneState == null)
			SGPlaneState = ShipLevel+ "S" +0; 
		
		if(RGPlaneState == string.Empty || RGPlaneState == null)
			RGPlaneState = ShipLevel+ "R" +0; 
		
		if(AGPlaneState == string.Empty  || AGPlaneState== null)
			AGPlaneState= ShipLevel+ "A" + 0; 
		
		// Splitting on the slot letter puts the level in element 0 and the grade in element 1.
		// Each string needs its letter with digits on both sides, or int.Parse or the [1] index
		// throws.
		string [] MGPN = MGPlaneState.Split('M');
		string [] SGPN = SGPlaneState.Split('S');
		string [] RGPN = RGPlaneState.Split('R');
		string [] AGPN = AGPlaneState.Split('A');
		
		MPlaneLevel = int.Parse (MGPN[0]);
		SPlaneLevel = int.Parse (SGPN[0]);
		RPlaneLevel = int.Parse (RGPN[0]);
		APlaneLevel = int.Parse (AGPN[0]);
		
	
		Debug.Log(MPlaneLevel);
		Debug.Log(SPlaneLevel);
		Debug.Log(RPlaneLevel);
		Debug.Log(APlaneLevel);
		
		
		// At most one block matches, because all four levels must be equal. Mixed levels or levels
		// above 6 save nothing. For example, "2M3", "2S1", "2R0" and "2A4" match level 2 and save
		// "M3S1R0A4" under PlaneState2.
		if(MPlaneLevel == 0 && SPlaneLevel == 0 && RPlaneLevel == 0 && APlaneLevel == 0)
		{
			
			Mg = int.Parse( MGPN[1]);
			Sg = int.Parse(SGPN[1]);
			Rg = int.Parse(RGPN[1]);
			Ag = int.Parse(AGPN[1]);
			string state = "M" + Mg+ "S" +Sg + "R" + Rg + "A" +Ag;
			PlayerPrefs.SetString("PlaneState0",state);
			Debug.Log(state+"PS0");
			
		}
		
		
		
		if(MPlaneLevel == 1 && SPlaneLevel == 1 && RPlaneLevel == 1 && APlaneLevel == 1)
		{
			
			Mg = int.Parse( MGPN[1]);
			Sg = int.Parse(SGPN[1]);
			Rg = int.Parse(RGPN[1]);
			Ag = int.Parse(AGPN[1]);
			string state = "M" + Mg+ "S" +Sg + "R" + Rg + "A" +Ag;
			PlayerPrefs.SetString("PlaneState1",state);
			Debug.Log(state+"PS1");
			
		}
		
		
		if(MPlaneLevel == 2 && SPlaneLevel == 2 && RPlaneLevel == 2 && APlaneLevel == 2)
		{
			
			Mg = int.Parse( MGPN[1]);
			Sg = int.Parse(SGPN[1]);
			Rg = int.Parse(RGPN[1]);
			Ag = int.Parse(AGPN[1]);
			string state = "M" + Mg+ "S" +Sg + "R" + Rg + "A" +Ag;
			PlayerPrefs.SetString("PlaneState2",state);
			Debug.Log(state+"PS2");
			
		}
		
		if(MPlaneLevel == 3 && SPlaneLevel == 3 && RPlaneLevel == 3 && APlaneLevel == 3)
		{
			
			Mg = int.Parse( MGPN[1]);
			Sg = int.Parse(SGPN[1]);
			Rg = int.Parse(RGPN[1]);
			Ag = int.Parse(AGPN[1]);
			string state = "M" + Mg+ "S" +Sg + "R" + Rg + "A" +Ag;
			PlayerPrefs.SetString("PlaneState3",state);
			Debug.Log(state+"PS3");
			
		}
		
		if(MPlaneLevel == 4 && SPlaneLevel == 4 && RPlaneLevel == 4 && APlaneLevel == 4)
		{
			
			Mg = int.Parse( MGPN[1]);
			Sg = int.Parse(SGPN[1]);
			Rg = int.Parse(RGPN[1]);
			Ag = int.Parse(AGPN[1]);
			string state = "M" + Mg+ "S" +Sg + "R" + Rg + "A" +Ag;
			PlayerPrefs.SetString("PlaneState4",state);
			Debug.Log(state+"PS4");
			
		}

		if(MPlaneLevel == 5 && SPlaneLevel == 5 && RPlaneLevel == 5 && APlaneLevel == 5)
		{
			
			Mg = int.Parse( MGPN[1]);
			Sg = int.Parse(SGPN[1]);
			Rg = int.Parse(RGPN[1]);
			Ag = int.Parse(AGPN[1]);
			string state = "M" + Mg+ "S" +Sg + "R" + Rg + "A" +Ag;
			PlayerPrefs.SetString("PlaneState5",state);
			Debug.Log(state+"PS5");
			Debug.Log(state+"PS5");

			
		}


		if(MPlaneLevel == 6 && SPlaneLevel == 6 && RPlaneLevel == 6 && APlaneLevel == 6)
		{
			
			Mg = int.Parse( MGPN[1]);
			Sg = int.Parse(SGPN[1]);
			Rg = int.Parse(RGPN[1]);
			Ag = int.Parse(AGPN[1]);
			string state = "M" + Mg+ "S" +Sg + "R" + Rg + "A" +Ag;
			PlayerPrefs.SetString("PlaneState6",state);
			Debug.Log(state+"PS6");
			
		}

	}
}
