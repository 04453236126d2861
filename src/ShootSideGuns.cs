/*
 * Fires a pair of side-gun bullets while the screen is touched, at most one pair per 0.15 seconds.
 * Start picks one bullet prefab index from the saved side gun level and the bike number. Update
 * starts the fire coroutine when fireBullet is set, and the coroutine clears that flag until its
 * wait ends.
 */
using UnityEngine;
using System.Collections;

public class ShootSideGuns : MonoBehaviour {
	
	public bool fireBullet;
	public Transform[] sideGuns;
	int SideGunsLevel ;
	public GameObject []  Bullet;
	public int ShipLevel;
	int sidegunval;
	int Bikeint;
	
	
	void Start () {
		
		SideGunsLevel = PlayerPrefs.GetInt ("SideGunLevelInt");
		// Only the upper bound is capped, so the largest index is 10 + 16 = 26 for Bike10, and
		// Bullet needs 27 entries.
		if(SideGunsLevel > 10)
		{
			SideGunsLevel  = 10;
		}
		string Bike = PlayerPrefs.GetString ("BikeName");
		Debug.Log (Bike);
		// Trim strips the letters B, i, k and e from both ends, so "Bike10" parses as 10; any
		// other character makes int.Parse throw.
		Bikeint = int.Parse(Bike.Trim('B','i','k','e'));
		Debug.Log(Bikeint);
		
		// Each bike tier shifts the bullet index by 2: Bike3 at level 1 uses Bullet[3]. Bike
		// numbers outside 1 to 10 leave index 0, as do Bike1's levels 0 and 1.
		if(Bikeint == 1)
		{
			sidegunval = Mathf.Clamp(SideGunsLevel - 2, 0, 8);
		}
		
		
		if(Bikeint == 2)
		{
			sidegunval=SideGunsLevel;
		}
		
		
		if(Bikeint == 3)
		{
			sidegunval=SideGunsLevel + 2;
		}
		
		if(Bikeint == 4)
		{
			sidegunval=SideGunsLevel + 4;
		}
		
		if(Bikeint == 5)
		{
			sidegunval=SideGunsLevel + 6;
		}
		
		if(Bikeint == 6)
		{
			sidegunval=SideGunsLevel + 8;
		}
		
		if(Bikeint == 7)
		{
			sidegunval=SideGunsLevel + 10;
		}
		
		if(Bikeint == 8)
		{
			sidegunval=SideGunsLevel + 12;
		}
		
		if(Bikeint == 9)
		{
			sidegunval=SideGunsLevel + 14;
		}
		
		if(Bikeint == 10)
		{
			sidegunval=SideGunsLevel + 16;
		}
		
		fireBullet = true;
	}
	
	void Update () {
		
		if (Input.touchCount > 0 &&  fireBullet) {
			StartCoroutine ("fire");
		}
	}
	
	IEnumerator fire() {
		
		fireBullet = false;
		
		// Both directions lean 3 units sideways per 10 forward, which splays the pair outward.
		// After Normalize each has length 1, so each push is 10.
		Vector3 right = new Vector3 (3, 0, 10);
		Vector3 left = new Vector3 (-3, 0, 10);
		
		right.Normalize ();
		left.Normalize ();
		
		GameObject BulletInstantiated1 = (GameObject) Instantiate(Bullet[sidegunval],sideGuns[1].transform.position,sideGuns[1].transform.rotation);
		
		GameObject BulletInstantiated2= (GameObject) Instantiate(Bullet[sidegunval],sideGuns[0].transform.position,sideGuns[0].transform.rotation);
		
		
		BulletInstantiated1.rigidbody.AddForce (right * 10, ForceMode.Force);
		BulletInstantiated2.rigidbody.AddForce (left * 10, ForceMode.Force);
		
		yield return new WaitForSeconds (0.15f);
		fireBullet = true;
		
	}
}
