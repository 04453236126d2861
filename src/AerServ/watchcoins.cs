/*
 * On start, reads a saved coin reward, the main coin total and a final level from PlayerPrefs,
 * showing the first two in UI text fields.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace AerServ
	{
	public class watchcoins : MonoBehaviour
		{
	
		private int coinvalue;
	public Text coinsval;
	private	int i;
	public Text watchCoins;
private	int Level;
	private string plc = "YOUR_PLACEMENT_ID";
	private int newLevel=1;
	private int newcoinvalue=40;	
	void Start()
					{
			// PlayerPrefs.GetInt returns 0 for a missing key, replacing the initial 40.
			newcoinvalue = PlayerPrefs.GetInt("getcoins");
					watchCoins.text = newcoinvalue.ToString();
		coinvalue = PlayerPrefs.GetInt("MainCoins");
					coinsval.text = coinvalue.ToString();	
				Level=PlayerPrefs.GetInt("FinalLevel");
					
	}
}
	}
