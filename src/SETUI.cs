/*
 * Sets fuel to 10 and the coin count to 0 for the run, and removes one fuel every 5 s down to 0.
 * Each frame it shows coins, fuel and boost from PlayerPrefs, with fuel as a bar.
 */
using UnityEngine;
using UnityEngine.UI;

public class SETUI : MonoBehaviour {

	public Text Coins;
	public Text fuel;
	public Text boost;
	public Scrollbar fuelbar;
	private float nfuel;
	public Scrollbar boostbar;

   void Awake() {
		PlayerPrefs.SetInt("fuel" , 10);
	}

	void Start () {

		// Both branches set 0, so coins always restart at zero.
		if(!PlayerPrefs.HasKey("coin"))
		{
			PlayerPrefs.SetInt("coin",0);
		}else
		{
			PlayerPrefs.SetInt("coin",0);
		}


		InvokeRepeating ("FuelDec", 5, 5f);
	}

	void FuelDec() {
		if(PlayerPrefs.GetInt("fuel") > 0)
			{
			int K = PlayerPrefs.GetInt("fuel");
			PlayerPrefs.SetInt("fuel" , K-1);
				}
	}

	void LateUpdate(){
		int k = PlayerPrefs.GetInt ("coin");
		Coins.text = k.ToString ();
		int j = PlayerPrefs.GetInt ("fuel");
		// Fuel 7 gives a bar size of 0.7; dividing by 10f keeps the fraction.
		nfuel = j / 10f;
		fuelbar.size = nfuel;
		fuel.text = j.ToString ();

		float b = PlayerPrefs.GetFloat ("boost");
		boost.text = b.ToString ();
		boostbar.size = b;
	}
}
