/*
 * Holds one bike's stats, upgrade limits, purchase state and price as public fields, along with a
 * Plane_Handler object reference; its Start and Update bodies are empty.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Net.Mime;
using UnityEngine.UI;

public class Bike_Details : MonoBehaviour {

	public string Name;
	public string BikeName;
	public int Armour;
	public int MainGun;
	public int SideGun;

	public int Armour_lmt;
	public int MainGun_lmt;
	public int SideGuns_lmt;

	public bool buy;
	public bool Selected;
	public int value;

	public GameObject OBJ;
	List<Plane_Detail> plaindetails = new List<Plane_Detail>();


	void Start () {

	}

	void Update () {

	
	}
}
