/*
 * Counts pickups that hit this object: a coin adds one to the stored "coin" total, and fuel adds
 * one to "fuel". Both pickups are then destroyed.
 */
using UnityEngine;

public class GetCoins : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		if(!PlayerPrefs.HasKey("coin"))
				{
			PlayerPrefs.SetInt("coin",0);
		}
	}
	
	void OnCollisionEnter (Collision col) {

		if(col.gameObject.tag == "coin")
						{
				PlayerPrefs.SetInt("coin",PlayerPrefs.GetInt("coin") + 1);	
				Destroy(col.gameObject);
					}
		else if(col.gameObject.tag == "fuel")
		{
			// Fuel stays capped at 10, but the pickup is still destroyed.
			if(PlayerPrefs.GetInt("fuel") < 10)
			{
			PlayerPrefs.SetInt("fuel", PlayerPrefs.GetInt("fuel") + 1);
			}
			
			Destroy(col.gameObject);
		}
	}
}
