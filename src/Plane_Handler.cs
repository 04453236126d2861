/*
 * Keeps the list of Plane_Detail records and stores it as JSON under "Level_Rec_Json". Awake loads
 * it: on the first run the Inspector list is saved, and then the stored JSON replaces the list.
 * Every setter finds records by Name, changes them, and writes the whole list back, so only those
 * calls persist changes; SaveState only logs. GetThatPlane pays from "MainCoins".
 * Select_this_Plane_Right_Now also copies the chosen levels into separate keys.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Newtonsoft.Json;

public class Plane_Handler : MonoBehaviour {
	public List<Plane_Detail> bikedetails = new List<Plane_Detail>();

	void Awake() {
		GetState ();
	}

	/// <summary>
	/// Returns every record whose Name matches exactly, or an empty list.
	/// </summary>
	public List<Plane_Detail> starsGet(string name) {
		return bikedetails.Where (i => i.Name == name).ToList();
	}

	public void BikeName(string Name,string BikeName){
		foreach (Plane_Detail info in bikedetails) {
			if(info.Name == Name){
				info.BikeName = BikeName;
			}
		}
		string json = JsonConvert.SerializeObject(bikedetails);
		PlayerPrefs.SetString("Level_Rec_Json",json);
	}

	public void ArmourUP( string Name ,int b){
		foreach (Plane_Detail info in bikedetails) {
			if(info.Name == Name){
				info.Armour = b;
			}
		}
		string json = JsonConvert.SerializeObject(bikedetails);
		PlayerPrefs.SetString("Level_Rec_Json",json);
	}

	public void MainGunUP(string Name , int b){
		foreach (Plane_Detail info in bikedetails) {
			if(info.Name == Name){
				info.MainGun = b;
			}
		}
		string json = JsonConvert.SerializeObject(bikedetails);
		PlayerPrefs.SetString("Level_Rec_Json",json);
	}

	public void SideGunUP(string Name , int b){
		foreach (Plane_Detail info in bikedetails) {
			if(info.Name == Name){
				info.SideGuns = b;
			}
		}
		string json = JsonConvert.SerializeObject(bikedetails);
		PlayerPrefs.SetString("Level_Rec_Json",json);
	}

	/// <summary>
	/// Matching records become selected and take BikeName, and all others are deselected, so an
	/// unknown name leaves none selected.
	/// </summary>
	public void isSelected(string Name , string BikeName){
		foreach (Plane_Detail info in bikedetails) {
			if(info.Name == Name){
				info.Selected = true;
				info.BikeName = BikeName;
				}
			else
			{
				info.Selected = false;
			}
		}
		string json = JsonConvert.SerializeObject(bikedetails);
		PlayerPrefs.SetString("Level_Rec_Json",json);
	}

	/// <summary>
	/// Only the first record with the name counts. With 500 coins and a value of 300, it sets buy,
	/// leaves 200 and returns true. With 200 coins it changes nothing and returns false. An unknown
	/// name also returns false.
	/// </summary>
	public bool GetThatPlane(string Name){
		foreach (var info in bikedetails) {
						if (info.Name == Name) {
								int k = PlayerPrefs.GetInt ("MainCoins");
								if (k >= info.value) {
										k = k - info.value;
										PlayerPrefs.SetInt ("MainCoins", k);
										info.buy = true;
										string json = JsonConvert.SerializeObject(bikedetails);
										PlayerPrefs.SetString("Level_Rec_Json",json);
										return true;
								} else {
										return false;
								} 
						}
				}
		return false;
	}
	public void Select_this_Plane_Right_Now(string Name , string BikeName){

		foreach (Plane_Detail info in bikedetails) {
			if(info.Name == Name){
				info.Selected = true;
				info.BikeName = BikeName;
				Debug.Log(Name);
				// Besides the flag, saves the name and its three upgrade levels under separate
				// keys.
				PlayerPrefs.SetString("BikeName" , Name);
				Debug.Log(PlayerPrefs.GetString("BikeName"));
				PlayerPrefs.SetInt("ArmorGunLevelInt" , info.Armour);
				PlayerPrefs.SetInt("MainGunLevelInt" , info.MainGun);
				PlayerPrefs.SetInt("SideGunLevelInt" , info.SideGuns);
				Debug.Log(info.SideGuns);
			}
			else
			{
				info.Selected = false;
			}
		}
		string json = JsonConvert.SerializeObject(bikedetails);
		PlayerPrefs.SetString("Level_Rec_Json",json);
	}

	public List<Plane_Detail> Get_Plane_Detail_Selected_One(){
		return bikedetails.Where (i => i.Selected == true).ToList();
						}


	public bool GetState() {
		string json = JsonConvert.SerializeObject(bikedetails);
		// Seeding from the Inspector list on first run means the read below always finds data.
		if (!PlayerPrefs.HasKey("Level_Rec_Json")) {
				PlayerPrefs.SetString("Level_Rec_Json",json);
		}
		string savedJson = PlayerPrefs.GetString ("Level_Rec_Json");
		Debug.Log (savedJson);

		// Replaces the list with the stored copy, so Inspector edits made after the first run are
		// ignored while the key exists.
		bikedetails = JsonConvert.DeserializeObject <List<Plane_Detail>>(savedJson);
		
		return true;
	}

	public void SaveState() {
		string json = JsonConvert.SerializeObject(bikedetails);
		Debug.Log (json);
	}

	public void DeleteState() {
	}
}
