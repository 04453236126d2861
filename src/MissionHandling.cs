/*
 * Tracks one mission against progress counters kept in PlayerPrefs and shows a completion popup
 * once every set target is met. Completion is saved as a string under the parent's name plus this
 * object's name plus "status", and Awake, Start and LateUpdate all share that key. LateUpdate
 * reloads the counters each frame and tests the targets while the flag holds "false". On success
 * it writes "true" and shows Details and the image. When the popup time runs out the object
 * disables itself, and OnDisable then asks the parent's TaskDetails to run Check_Status.
 */
using UnityEngine;
using UnityEngine.UI;
public class MissionHandling : MonoBehaviour
{
	
	public bool status;
	GameObject distance;
	float distanceVal;
	public string Details;
	public GameObject image;
	public GameObject Kill;
	/// <summary>
	/// Progress counters, refilled from PlayerPrefs on every LateUpdate before the targets are
	/// tested.
	/// </summary>
	int HeartCount, MissileCount, MagnetCount, speedBoostCount, LevelCount, GetCoins, GetScore, CoinsCount, kills, DieCount, bulletEnemy, sharing, invite, VideoWatched;
	/// <summary>
	/// Targets set per mission; a value of 0 switches that check off, so its test returns true.
	/// </summary>
	public int FinalCoins, GetLevelCount, GetVideoWatched, FTakeMissiles, FTakeSpeedBoost, getfiringEnemies, GetHeart, FDieTime, Getkill, GetMagnet, GiveCoins;
	private bool taskcomplete;
	public int FinalScore;
	public Text Taskdetail;
	public GameObject newmission;
	public int GetSharing, GetInvite;
	private float Timer;

	public int taskint;
	int missionval = 1;
	
	public float GetDistance;
	
	void Awake()
	{
		// Uses Contains rather than equality, so any stored value holding "true" counts as done
		// and the finished mission hides at load.
		if (PlayerPrefs.GetString (transform.parent.name + name + "status").Contains ("true")) {
			
			gameObject.SetActive(false);
		}
		
	}
	void Start ()
	{
		
		
		// Seeds "false" only when the key is missing, so a saved "true" is never overwritten.
		if(!PlayerPrefs.HasKey(transform.parent.name + name + "status"))
		{
			
			PlayerPrefs.SetString(transform.parent.name + name + "status", "false");
		}

		
		
	}
	
	void LateUpdate ()
	{
		// After completion the popup image stays visible for about 5 seconds; then it and this
		// object hide.
		if (taskcomplete) {
			
			Timer +=Time.deltaTime;
		}
		
		if (Timer >= 5f) {
			taskcomplete =false;
			image.SetActive (false);
			Timer = 0f;
			transform.gameObject.SetActive (false);
		}
		
		
		sharing = PlayerPrefs.GetInt ("AC_Share");
		invite = PlayerPrefs.GetInt ("AC_Invite");
		kills = PlayerPrefs.GetInt("FileKillScore");
		distanceVal =PlayerPrefs.GetInt("Dist_pref");
		CoinsCount =PlayerPrefs.GetInt("CoinCount");
		HeartCount =PlayerPrefs.GetInt("HeartCount");
		MissileCount =PlayerPrefs.GetInt("MisslesAvoided");
		bulletEnemy =PlayerPrefs.GetInt("bulletenemy");
		DieCount =PlayerPrefs.GetInt("AC_Die");
		
		speedBoostCount =PlayerPrefs.GetInt("SpeedCount");
		MagnetCount =PlayerPrefs.GetInt("MagnetCount");
		VideoWatched =PlayerPrefs.GetInt("AC_Video");
		GetScore =PlayerPrefs.GetInt("LastScore_pref");
		LevelCount = PlayerPrefs.GetInt("FinalLevel");
		if(PlayerPrefs.GetString(transform.parent.name + name + "status").Contains("false"))
		{
			
			
			
			// All fourteen checks must pass, and && stops at the first failure. Example: with
			// every target 0 except FinalCoins 100, the mission completes on the first frame
			// CoinCount reaches 100.
			if (Distance() && KillDetails() && CoinsCollected() && Missles() && SpeedBoost() && DieDetails() && TotalScore() && Magnets() && LevelCounts() && HeartCounts() && watch() && Firing()&& Share()&& Invites() )
			{
				Debug.Log (Details);
				Taskdetail.text = Details;
				
				// Saving "true" here makes the outer test fail on later frames, so the popup is
				// triggered once.
				PlayerPrefs.SetString (transform.parent.name + name + "status", "true");
				status = false;
				
				taskcomplete = true;
				image.SetActive (true);
		
			
			}
		}
		
		
	}
	void OnDisable ()
	{
		// Starts the coroutine by name on the parent's TaskDetails, so the parent needs that
		// component; this also runs on any other disable.
		transform.parent.GetComponent<TaskDetails>().StartCoroutine ("Check_Status");
	}
	bool Distance ()
	{
		
		// Every check has this shape: a target of 0 means no requirement, otherwise the counter
		// must reach the target.
		if (GetDistance == 0) {
			
			return true;
		}
		
		
		if (distanceVal >= GetDistance) {
			return true;
		}
		else
			return false;
		
		
	}
	
	bool LevelCounts ()
	{
		
		if (GetLevelCount == 0) {
			
			return true;
		}
		
		
		if (LevelCount >= GetLevelCount) {
			return true;
		}
		
		else
		return false;
		
		
	}
	bool Magnets()
	{
		
		if (GetMagnet==0) {
			
			return true;
		}
		
		
		if (MagnetCount >= GetMagnet) {
			return true;
		}
		else
		return false;
		
		
	}
	bool HeartCounts ()
	{
		
		if (GetHeart==0) {
			
			return true;
		}
		
		
		if (HeartCount >= GetHeart) {
			return true;
		}
		else
		return false;
		
		
	}
	bool TotalScore ()
	{
		
		if (FinalScore==0) {
			
			return true;
		}
		
		
		if (GetScore >= FinalScore) {
			return true;
		}
		else
		return false;
		
		
	}
	bool KillDetails ()
	{
		
		if (Getkill==0) {
			
			return true;
		}
		
		
		// The kill target counts in units of 50: Getkill 3 needs a FileKillScore of at least 150.
		if (kills >= Getkill*50) {
			return true;
		}
		else
		return false;
		
		
	}
	
	bool CoinsCollected ()
	{
		
		if (FinalCoins==0) {
			
			return true;
		}
		
		
		if (CoinsCount >= FinalCoins) {
			return true;
		}
		else
		return false;
		
		
	}
	
	bool Missles ()
	{
		
		if (FTakeMissiles==0) {
			
			return true;
		}
		
		if (MissileCount >= FTakeMissiles) {
			return true;
		}
		else
		return false;
		
		
	}
	
	bool SpeedBoost ()
	{
		
		if (FTakeSpeedBoost ==0) {
			
			return true;
		}
		
		
		if (speedBoostCount >= FTakeSpeedBoost) {
			return true;
		}
		else
		return false;
		
		
	}
	bool DieDetails ()
	{
		
		if (FDieTime ==0) {
			
			return true;
		}
		
		
		if (DieCount >= FDieTime) {
			return true;
		}
		else
		return false;
		
		
	}
	bool watch ()
	{
		
		if (GetVideoWatched ==0) {
			
			return true;
		}
		
		
		if (VideoWatched >= GetVideoWatched) {
			return true;
		}
		else
		return false;
		
		
	}
	bool Firing ()
	{
		
		if (getfiringEnemies ==0) {
			
			return true;
		}
		
		
		if (bulletEnemy >= getfiringEnemies) {
			return true;
		}
		else
		return false;
		
		
	}
	bool Share ()
	{
		
		if (GetSharing ==0) {
			
			return true;
		}
		
		
		if (sharing >= GetSharing ) {
			return true;
		}
		else
		return false;
		
		
	}
	bool Invites ()
	{
		
		if (GetInvite ==0) {
			
			return true;
		}
		
		
		if (invite >= GetInvite ) {
			return true;
		}
		else
		return false;
		
		
	}
	
}
