/*
 * Record of one plane: upgrade levels and their limits, owned and selected flags, and the purchase
 * price in value.
 */
using UnityEngine;

[System.Serializable]
public class Plane_Detail {
	public string Name;
	public string BikeName;
	public int Armour;
	public int MainGun;
	public int SideGuns;
	public int Armour_lmt;
	public int MainGun_lmt;
	public int SideGuns_lmt;
	public bool buy;
	public bool Selected;
	public int value;
}
