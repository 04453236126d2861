using UnityEngine;
using UnityEngine.UI;

public class GetAchievement : MonoBehaviour {

	public int GetAC;
	public int TargetValue;
	public string PlayerPrefName;
	public GameObject GetCoins;
	public Slider slider;
	public Button thisbtn;
	int div;
	public Text TargetVal;

	public int clickcount;
	// Use this for initialization
	void Start () {
	GetAC = PlayerPrefs.GetInt(PlayerPrefName);
	clickcount = PlayerPrefs.GetInt(PlayerPrefName+"CC");
	// Each earlier claim raises the goal: with a base of 50 and two claims made, the goal becomes
	// 150.
	TargetValue = TargetValue * (clickcount + 1);
		slider.maxValue = TargetValue;
		slider.value = GetAC;
		// Integer division, so this holds only once GetAC has reached TargetValue.
		if(GetAC / TargetValue >= 1){
			GetAC = TargetValue;
			slider.value = TargetValue;
			GetCoins.SetActive(true);
			thisbtn.interactable = true;
		}

		TargetVal.text = GetAC.ToString() + "/" + TargetValue.ToString();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Pays 100 times the new claim count: the first claim gives 100 coins, the second 200.
	/// </summary>
	public void GetAchievementBonus(){
		/*Main Coin +100*clickCount*/
		// Back to the base goal: Start raises it again by the new claim count.
		TargetValue = TargetValue / (clickcount + 1);
		clickcount++;
		// Progress resets so the next, larger goal counts from zero.
		PlayerPrefs.DeleteKey(PlayerPrefName);
		PlayerPrefs.SetInt(PlayerPrefName + "CC",clickcount);
		GetCoins.SetActive(false);
		int AC = PlayerPrefs.GetInt("MainCoins");
		PlayerPrefs.SetInt("MainCoins",AC + 100 * clickcount);
		slider.value = 0;
		thisbtn.interactable = false;
		Start();
	}
}
