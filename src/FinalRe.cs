/*
 * Result screen that clears per-run counters. When the previous scene left time scale at 0.1, it
 * adds coins and distance to stored totals and computes total and best scores. CheckResult then
 * picks a level and a fill target that Update animates the scrollbar toward. LastScore_pref,
 * FinalLevel and Targetvalue carry over between runs.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class FinalRe : MonoBehaviour
{
	public Text Dist_Text;

	public Text Coins_Text;

	public Text LastScr_Text;

	public Text TotalScr_Text;

	public Text LevelUp_Text;

	public Scrollbar ScrlBar;

	public Text KillScore;

	public float scvalue;

	public float sub;

	public float dval;

	public float subval;

	private int Distscore;

	private int Coinscore;

	private int GetLastScore;

	public int LevelInt;

	public int TotalScore;

	public float newabc;

	public int TargetValue;

	public int BestScore;

	public int getbestscore;

	public GameObject FacebookShareScreen;

	public Text Congrtz;

	public FinalRe()
	{
		LevelInt = 1;
		TargetValue = 100000;
	}

	public virtual void Awake()
	{
	}

	public virtual void Start()
	{
		PlayerPrefs.DeleteKey("MagnetCount");
		PlayerPrefs.DeleteKey("rockcount");
		PlayerPrefs.DeleteKey("MisslesAvoided");
		PlayerPrefs.DeleteKey("bulletenemy");
		PlayerPrefs.DeleteKey("rockcount");
		PlayerPrefs.DeleteKey("deathCount");
		PlayerPrefs.DeleteKey("SpeedCount");
		PlayerPrefs.DeleteKey("MagnetCount");
		PlayerPrefs.DeleteKey("CoinCount");
		PlayerPrefs.DeleteKey("HeartCount");
		// Only runs at exactly 0.1; at any other time scale, the texts and stored totals are left
		// untouched.
		if (Time.timeScale == 0.1f)
		{
			Distscore = PlayerPrefs.GetInt("Dist_pref");
			int mainCoins = PlayerPrefs.GetInt("MainCoins");
			// MainCoins becomes the old total plus this run's Coin_Val, while the text shows only
			// Coin_Val.
			Coinscore = PlayerPrefs.GetInt("Coin_Val") + mainCoins;
			Dist_Text.text = $"{Distscore}";
			PlayerPrefs.SetInt("MainCoins", Coinscore);
			Coins_Text.text = $"{PlayerPrefs.GetInt("Coin_Val")}";
			int killScore = PlayerPrefs.GetInt("FileKillScore");
			KillScore.text = $"{killScore}";
			GetLastScore = PlayerPrefs.GetInt("LastScore_pref");
			LevelInt = PlayerPrefs.GetInt("FinalLevel");
			LastScr_Text.text = $"{GetLastScore}";
			getbestscore = Distscore + (killScore + 100);
			// With distance 3000, kill score 500 and last score 40000, the best candidate is 3600
			// and the total is 43600; the total is saved as the next run's last score.
			TotalScore = GetLastScore + Distscore + (killScore + 100);
			TotalScr_Text.text = $"{TotalScore}";
			ScrlBar.size = 0f;
			PlayerPrefs.SetInt("AC_Level", LevelInt);
			int totalDistance = PlayerPrefs.GetInt("AC_Dist");
			totalDistance += Distscore;
			PlayerPrefs.SetInt("AC_Dist", totalDistance);
			BestScore = PlayerPrefs.GetInt("BestScore");
			// A tie also counts as a new best and opens the share screen.
			if (BestScore <= getbestscore)
			{
				BestScore = getbestscore;
				PlayerPrefs.SetInt("BestScore", BestScore);
				Congrtz.text = $"{BestScore}";
				FacebookShareScreen.SetActive(true);
			}
			PlayerPrefs.SetInt("LastScore_pref", TotalScore);
			CheckResult();
		}
	}

	public virtual void CheckResult()
	{
		if (TotalScore < 50000)
		{
			newabc = TotalScore;
			// Fraction of the first band, for example 43600 / 50000 = 0.872.
			scvalue = newabc / 50000;
			LevelInt = 1;
		}
		if (50000 <= TotalScore && TotalScore < 75000)
		{
			newabc = TotalScore;
			// For 60000, 15000 remains, which is 0.6 of the band, so the bar fills to 0.4.
			subval = 75000f - newabc;
			dval = subval / 25000;
			scvalue = 1 - dval;
			LevelInt = 2;
		}
		if (75000 <= TotalScore && TotalScore < 80000)
		{
			newabc = TotalScore;
			subval = 80000f - newabc;
			dval = subval / 5000;
			scvalue = 1 - dval;
			LevelInt = 3;
		}
		if (80000 <= TotalScore && TotalScore < 90000)
		{
			newabc = TotalScore;
			subval = 90000f - newabc;
			dval = subval / 10000;
			scvalue = 1 - dval;
			LevelInt = 4;
		}
		if (90000 <= TotalScore && TotalScore < 95000)
		{
			newabc = TotalScore;
			subval = 95000f - newabc;
			dval = subval / 5000;
			scvalue = 1 - dval;
			LevelInt = 5;
		}
		TargetValue = PlayerPrefs.GetInt("Targetvalue", TargetValue);
		Debug.Log($"{TargetValue}");
		// No band sets the level here, so LevelInt keeps the FinalLevel read in Start. Reaching
		// TargetValue raises it by one and the target by 5000, once per call, and leaves scvalue
		// unchanged.
		if (95000 <= TotalScore)
		{
			if (TotalScore < TargetValue)
			{
				newabc = TotalScore;
				sub = TargetValue - newabc;
				dval = sub / 5000;
				scvalue = 1 - dval;
				Debug.Log($"{dval}");
				Debug.Log($"{scvalue}");
			}
			else
			{
				TargetValue += 5000;
				LevelInt++;
				PlayerPrefs.SetInt("Targetvalue", TargetValue);
			}
		}
		PlayerPrefs.SetInt("FinalLevel", LevelInt);
		LevelUp_Text.text = $"{LevelInt}";
	}

	public virtual void Update()
	{
		// Grows by 1.5 per second until the size exceeds scvalue, so the last step may overshoot
		// it.
		if (!(ScrlBar.size > scvalue))
		{
			ScrlBar.size = ScrlBar.size + 1.5f * Time.deltaTime;
		}
	}

	public virtual void Main()
	{
	}
}
