/*
 * Runs a five-step daily reward streak kept in PlayerPrefs. Each GetRewardN call stores the
 * current time under "sysString" and step N under "Days", adds 100 times N coins through AddCoin
 * and hides its own button. Timer, run every second from Start, reads both keys back. Within a day
 * of the last claim it shows a countdown. Between one and two days it enables the next step's
 * button. After two days, a day past step 5, or a saved time later than now, Deactivate clears
 * both keys and shows only the first button.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class DailyBonusTimer : MonoBehaviour {
	DateTime currentDate;
	DateTime oldDate;
	string DailyRewardstatus;
	int minutes;
	TimeSpan span;
	public GameObject[] RewardBtn;
	public Text timeremians;
	int Day;
	int coinsreward;
	// Use this for initialization
	void Start () {
		// Invokes Timer by name one second after start and then every second, so renaming Timer
		// would stop the ticks without an error.
		InvokeRepeating("Timer", 1, 1);
	}
	
	// Update is called once per frame
	void Update () {


	}
	void OnApplicationQuit() {
		
	}
	public void GetReward1()
	{
		// The time is saved as culture-formatted text and parsed back by Convert.ToDateTime in
		// Timer, so both sides depend on the same current culture.
		PlayerPrefs.SetString("sysString", System.DateTime.Now.ToString());
		PlayerPrefs.SetInt("Days",1);
		print("Saving this date to prefs: " + System.DateTime.Now);
		RewardBtn[0].SetActive(false);
		// Set before AddCoin, which reads this field to know how much to add.
		coinsreward=100;
		AddCoin ();

	}
	public void GetReward2()
	{
		PlayerPrefs.SetString("sysString", System.DateTime.Now.ToString());
		coinsreward=200;
		AddCoin ();
		PlayerPrefs.SetInt("Days",2);
		print ("Saving this date to prefs: " + System.DateTime.Now);
		RewardBtn[1].SetActive(false);

	}
	public void GetReward3()
	{
		PlayerPrefs.SetString("sysString", System.DateTime.Now.ToString());
		coinsreward=300;
		AddCoin ();
		PlayerPrefs.SetInt("Days",3);
		print("Saving this date to prefs: " + System.DateTime.Now);
		RewardBtn[2].SetActive(false);
	}
	public void GetReward4()
	{
		PlayerPrefs.SetString("sysString", System.DateTime.Now.ToString());
		coinsreward=400;
		AddCoin ();
		PlayerPrefs.SetInt("Days",4);
		print("Saving this date to prefs: " + System.DateTime.Now);
		RewardBtn[3].SetActive(false);
	}
	public void GetReward5()
	{
		PlayerPrefs.SetString("sysString", System.DateTime.Now.ToString());
		coinsreward=500;
		AddCoin ();
		PlayerPrefs.SetInt("Days",5);
		print("Saving this date to prefs: " + System.DateTime.Now);
		RewardBtn[4].SetActive(false);
	}
	void Timer()
	{
		// Any exception in a tick, such as a failed date parse or a missing button entry, is
		// caught and ignored.
		try{
			if(!PlayerPrefs.HasKey("sysString"))
			{
				RewardBtn[0].SetActive(true);
				
			}
			else
			{

				DateTime oldDate = Convert.ToDateTime(PlayerPrefs.GetString("sysString"));
				DateTime currentDate = System.DateTime.Now;
				span = currentDate.Subtract(oldDate);
				if(span.Days<1)
				{
					// Counts down from the claim time, e.g. a span of 5h 10m 20s shows "18:49:39".
					timeremians.text="Time Remaining: "+(23-span.Hours)+":"+(59-span.Minutes)+":"+(59-span.Seconds);
					Debug.Log(timeremians.text);
				}
				// GetInt yields 0 when "Days" is absent, which matches no step branch.
				Day=PlayerPrefs.GetInt("Days");
				if(Day==1)
				{
					if(span.Days>=1 && span.Days<2){
						
						timeremians.text="Time Remaining: ";
						Debug.Log(timeremians.text);
						
						RewardBtn[1].SetActive(true);
					}
					if(span.Days>=2)
					{
						Deactivate();
					}
				}
				if(Day==2)
				{
					if(span.Days>=1 && span.Days<2){
						timeremians.text="Time Remaining: ";
						RewardBtn[2].SetActive(true);

					}
					if(span.Days>=2)
					{
						Deactivate();
					}
				}
				if(Day==3)
				{
					if(span.Days>=1 && span.Days<2){
						timeremians.text="Time Remaining: ";
						RewardBtn[3].SetActive(true);
						
					}
					if(span.Days>=2)
					{
						Deactivate();
					}
				}
				if(Day==4)
				{
					if(span.Days>=1 && span.Days<2){
						timeremians.text="Time Remaining: ";
						RewardBtn[4].SetActive(true);
						
					}
					if(span.Days>=2)
					{
						Deactivate();
					}
				}
				if(Day==5)
				{
					// Step 5 has no next button, so once a day has passed the streak restarts.
					if(span.Days>=1){
						Deactivate();
					}
				}

				// A negative span means the saved time is later than the clock, so the streak
				// resets.
				if(span.Days<0){
					Debug.Log("chalo");
					Deactivate();
				}
			}
		}
		catch{}
	}
	public void Deactivate()
	{
		PlayerPrefs.DeleteKey("sysString");
		PlayerPrefs.DeleteKey("Days");
		timeremians.text="Time Remainings: ";
		print ("Resetting Bonus");
		RewardBtn[0].SetActive(true);
		// Indices 1 to 4 are hidden, so RewardBtn needs at least five entries.
		for(int i=1;i<5;i++){
			RewardBtn[i].SetActive(false);
		}
	}
	public void  AddCoin()
	{
		// Reads the stored total, 0 if absent, adds the current reward and writes it back, e.g.
		// 250 plus 300 stores 550.
		int n=PlayerPrefs.GetInt("MainCoins");
		Debug.Log(n+"BeforeReward");
		n+=coinsreward;
		Debug.Log(n+"After reward");
		PlayerPrefs.SetInt("MainCoins",n);
	}
}
