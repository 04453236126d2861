/*
 * Shows one bike in a shop screen and forwards its actions to Plane_Handler. Start_Game looks up
 * the bike's stored record by the object's name and copies its stats, limits, ownership and price
 * into fields. It then sizes the stat bars, shows one buy/select/selected state and marks the bike
 * as Buy_Handler.Ship_selected. Buying, selecting and upgrading call Plane_Handler with the same
 * name. Buying and selecting then rerun Start_Game to refresh the screen.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Net.Mime;
using System.Linq;
using UnityEngine.UI;

public class BikeDetailContainer : MonoBehaviour {

	public string Name;
	public string BikeName;
	public int Armour;
	public int MainGun;
	public int SideGun;

	public int Armour_lmt;
	public int MainGun_lmt;
	public int SideGuns_lmt;
	public int Rockets_lmt;

	public bool buy;
	public bool Selected;
	public int value;

	public GameObject[] Buy_Select;
	public GameObject OBJ;
	List<Plane_Detail> lst_level = new List<Plane_Detail>();

	public Text BikeTxt;
	public Text MainGuntxt;
	public Text SideGuntxt;
	public Text Armortxt;
	public Text buyvalue;
	int GetCoin;
	public Text coinval;
	public Scrollbar Armorbar;
	public Scrollbar MGbar;
	public Scrollbar SGbar;
	public Scrollbar Armorbar_lmt;
	public Scrollbar MGbar_lmt;
	public Scrollbar SGbar_lmt;

	void Start(){
		GetCoin = PlayerPrefs.GetInt ("MainCoins");
		Start_Game ();
	}

	void Start_Game(){
		lst_level = OBJ.GetComponent<Plane_Handler> ().starsGet (transform.name).ToList();
		// If several records come back, the last one wins. If none come back, the fields keep
		// their earlier values.
		foreach (Plane_Detail player in lst_level) {
			
			Name	     			=    	 	  player.Name			           				;
			BikeName					=			player.BikeName							;		
			Armour 						=    	 	  player.Armour			           			;
			MainGun 					=    	 	  player.MainGun			           		;
			SideGun 					=    	 	  player.SideGuns			           		;
			Armour_lmt    				=			  player.Armour_lmt			    	       	;
			MainGun_lmt 				=			  player.MainGun_lmt			           	;
			SideGuns_lmt 	   			=			  player.SideGuns_lmt			  			;
			buy 				    	=    	 	  player.buy			           				;
			Selected 					=    	 	  player.Selected			           		;
			value 				   		=    	 	  player.value			           			;
			buyvalue.text = value.ToString();

			
		}



		BikeTxt.text = Name;

		// Stats are scaled against 13; an Armour of 6 fills about 0.46 of the bar.
		Armorbar.size = (float)Armour / 13;
		Armorbar_lmt.size = (float)Armour_lmt / 13;
		MGbar.size = (float)MainGun / 13;
		MGbar_lmt.size = (float)MainGun_lmt / 13;
		SGbar.size = (float)SideGun / 13;
		SGbar_lmt.size = (float)SideGuns_lmt / 13;

		// Buy_Select[0] shows when the bike is not bought. [1] shows when it is bought but not
		// selected, and [2] when it is bought and selected.
		if (this.buy == true && this.Selected==false) {
			Buy_Select [0].SetActive (false);
			Buy_Select [2].SetActive (false);
			Buy_Select [1].SetActive (true);
		} else if (this.buy == false ) {
			Buy_Select [2].SetActive (false);
			Buy_Select [1].SetActive (false);
			Buy_Select [0].SetActive (true);
		} else {
			Buy_Select [1].SetActive (false);
			Buy_Select [0].SetActive (false);
			Buy_Select [2].SetActive (true);
		}

		Buy_Handler.Ship_selected = transform.gameObject;
		// Later lookups use this renamed object, so Name must match the key Plane_Handler expects.
		transform.name = this.Name;
	}

	/// <summary>
	/// Unity calls OnEnable before Start, so the first activation runs Start_Game twice.
	/// </summary>
	void OnEnable(){

		Buy_Handler.Ship_selected = transform.gameObject;

		Start_Game ();
	}

	void OnDisable(){
	}

	public void ArmomrUP(){

		// The field is raised before the call, and the new value is handed to Plane_Handler; the
		// bars are not redrawn here.
		int N = ++this.Armour;
		OBJ.GetComponent<Plane_Handler> ().ArmourUP (transform.name, N);
	}

	public void MainGunUP(){
		
		int N = ++this.MainGun;
		OBJ.GetComponent<Plane_Handler> ().MainGunUP (transform.name, N);
	}

	public void SideGunUP(){
		
		int N = ++this.SideGun;
		OBJ.GetComponent<Plane_Handler> ().SideGunUP (transform.name, N);
	}

	void LateUpdate(){
	}

	public bool BuyThisShip(){
		bool bought = OBJ.GetComponent<Plane_Handler> ().GetThatPlane (transform.name);
		if (bought == true) {
			UnityEngine.Debug.Log ("Plane Buy Done");
		} else if(bought == false) {
			UnityEngine.Debug.Log("Not Enough Money");
		}
		// Coins are reread after the purchase attempt so the display shows any amount deducted by
		// Plane_Handler.
		GetCoin = PlayerPrefs.GetInt ("MainCoins");
		coinval.text = GetCoin.ToString ();
		Start_Game ();
		return bought;

	}



	public void SelectThisPlane(){
		OBJ.GetComponent<Plane_Handler> ().Select_this_Plane_Right_Now (transform.name, this.BikeName);


		// Marks in PlayerPrefs that a bike has been chosen.
		PlayerPrefs.SetString ("CanPlay", "yes");
		Start_Game ();

	}
}
