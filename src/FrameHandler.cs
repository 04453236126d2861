/*
 * Fills three labels once at start from saved values: level from "FinalLevel", score from
 * "LastScore_pref" and coins from "MainCoins", each showing 0 when its key is absent.
 */
using UnityEngine;
using UnityEngine.UI;

public class FrameHandler : MonoBehaviour
{
		public Text leveltxt;
		public Text scoretxt;
		public Text cointxt;
		int LevelInt;
		int FinalLevel;
		int CoinVal;

		// Use this for initialization
		void Start ()
		{
				LevelInt = PlayerPrefs.GetInt ("FinalLevel");
				scoretxt.text = PlayerPrefs.GetInt ("LastScore_pref").ToString ();
				cointxt.text = PlayerPrefs.GetInt ("MainCoins").ToString ();
				leveltxt.text = LevelInt.ToString ();
				

		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
}
