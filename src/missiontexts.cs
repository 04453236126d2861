/*
 * Keeps a mission panel in step with PlayerPrefs. Start reads MissionVal once into the Mission
 * field. Every frame, Update uses that number to pick the two task texts, the reward amount and
 * the two status keys. The status strings land in Task1 and Task2, which decide whether each tick
 * image shows and whether the mission counts as finished. The award line is rebuilt every frame
 * from Mission_cmp, separately from the mission table. On a finished mission, Update shows
 * MainCoins plus the reward, writes the next number to MissionVal and resets Task1 and Task2, so
 * the next frame reads the next mission's keys.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Shows the saved mission's two tasks and reward, ticks each task whose saved status contains
/// "true", and moves MissionVal on once both are ticked. All of this is re-read from PlayerPrefs
/// every frame.
/// </summary>
public class missiontexts : MonoBehaviour
{
    /// <summary>
    /// The matching branch in Update overwrites both labels every frame. With a mission number
    /// outside 1 to 50, no branch matches and they keep their current text.
    /// </summary>
    public Text TaskOne;
    public Text TaskTwo;
    /// <summary>
    /// These hold the saved status strings for the current mission's two tasks. A task counts as
    /// done only when its string contains "true". Anything else counts as not done, including the
    /// "False" set in Start and after each completion.
    /// </summary>
    private string Task1;
    private string Task2;
    /// <summary>
    /// Mission number, 1 to 50 in the Update table. Any other value matches no branch, so the
    /// labels keep whatever they held before and no task counts as done.
    /// </summary>
    private int Mission = 1;
    /// <summary>
    /// Update rewrites this every frame from Mission_cmp, so it never reflects addcoins or the
    /// current mission number.
    /// </summary>
    public Text Award;
    /// <summary>
    /// Tick marks shown over each finished task.
    /// </summary>
    public GameObject Task1Image;
    /// <summary>
    /// Both tick objects must be assigned, because Update calls SetActive on them on any frame
    /// where a task reads as done and on every completion.
    /// </summary>
    public GameObject Task2Image;
    /// <summary>
    /// This is written only on the frame a mission completes, so between completions it keeps
    /// whatever it showed before.
    /// </summary>
    public Text cointext;
    /// <summary>
    /// Start writes "Assignment# n" but a completion writes "Mission n", so the prefix changes
    /// after the first advance in a scene.
    /// </summary>
    public Text MissionTitle;
    /// <summary>
    /// This is recomputed from MainCoins on each completion. This component reads MainCoins but
    /// never writes it, so the sum exists only in cointext.
    /// </summary>
    private int coinvalue;
    /// <summary>
    /// Coins added to the shown total when a mission completes. Every mission in the table sets 50.
    /// </summary>
    private int addcoins;

    // Use this for initialization
    void Awake()
    {
    }
	/// <summary>
	/// Runs once. Update then refreshes everything each frame, so later changes to MissionVal or
	/// the status keys show without a reload.
	/// </summary>
	void Start () 
    {
        // Start from a not-done value so no tick shows before Update reads the saved statuses.
        // Contains is case-sensitive, so "False" never matches "true".
        Task1 = "False";
        Task2 = "False";
        // GetInt returns 0 for a missing key, so a first run lands on mission 1 through the clamp
        // below, as does any stored value of 0 or less.
        Mission = PlayerPrefs.GetInt("MissionVal");
		if (Mission<=1) {
			Mission = 1;
		}
        // The title uses the clamped number, so a saved MissionVal of 7 shows "Assignment# 7" and
        // a saved -3 shows "Assignment# 1".
        MissionTitle.text = "Assignment# " + Mission;
    }
	
	// Update is called once per frame
	void Update () 
    {
         
            // One branch per mission sets the task texts, the coin reward and the two status keys.
            // Keys are built as "Mission " + number + "Task " + task index + "status"; for
            // example, mission 3 task 2 reads "Mission 3Task 2status". Whatever writes these
            // statuses must use the same spelling, with no space before "Task". A new mission
            // needs its own branch here with matching keys.
            if (Mission == 1)
            {
                // The reward is set inside the branch on every frame. So on the frame both tasks
                // read as done, addcoins already holds this mission's reward when the completion
                // block adds it.
                addcoins = 50;
                TaskOne.text = "Kill 10 Enemies";
                TaskTwo.text = "Go 200 Meters";
                // The fields are overwritten each frame, so a status saved mid-scene shows its
                // tick on the next frame without any reload.
                Task1 = PlayerPrefs.GetString("Mission 1Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 1Task 2status");
            }
            // The branches are separate ifs, but none of them changes Mission, so at most one
            // matches per frame. Adding a mission means adding a branch whose number, texts and
            // both keys all agree.
            if (Mission == 2)
            {
                addcoins = 50;
                TaskOne.text = "Collect 30 Coins";
                TaskTwo.text = "Go 300 Meters";
                Task1 = PlayerPrefs.GetString("Mission 2Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 2Task 2status");
            }
            if (Mission == 3)
            {
                addcoins = 50;
                TaskOne.text = "Share On Facebook 1 time";
                TaskTwo.text = "Collect 40 Coins";
                Task1 = PlayerPrefs.GetString("Mission 3Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 3Task 2status");
            }
            if (Mission == 4)
            {
                addcoins = 50;
                TaskOne.text = "Kill 25 Enemies";
                TaskTwo.text = "Invite Friends";
                Task1 = PlayerPrefs.GetString("Mission 4Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 4Task 2status");
            }
            if (Mission == 5)
            {
                addcoins = 50;
                TaskOne.text = "Avoid 10 Missles";
                TaskTwo.text = "Get a Score of 5000";
                Task1 = PlayerPrefs.GetString("Mission 5Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 5Task 2status");
            }
            if (Mission == 6)
            {
                addcoins = 50;
                TaskOne.text = "Collect 5 Magnets";
                TaskTwo.text = "Collect 60 Coins";
                Task1 = PlayerPrefs.GetString("Mission 6Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 6Task 2status");
            }
            if (Mission == 7)
            {
                addcoins = 50;
                TaskOne.text = "Speed Boost 5 Times";
                TaskTwo.text = "Avoid 10 Missles";
                Task1 = PlayerPrefs.GetString("Mission 7Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 7Task 2status");
            }
            if (Mission == 8)
            {
                addcoins = 50;
                TaskOne.text = "Go 600 Meters";
                TaskTwo.text = "Collect 70 Coins";
                Task1 = PlayerPrefs.GetString("Mission 8Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 8Task 2status");
            }
            if (Mission == 9)
            {
                addcoins = 50;
                TaskOne.text = "Go 800 Meters";
                TaskTwo.text = "Kill 30 Enemies";
                Task1 = PlayerPrefs.GetString("Mission 9Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 9Task 2status");
            }
            if (Mission == 10)
            {
                addcoins = 50;
                TaskOne.text = "Go 1000 Meters";
                TaskTwo.text = "Invite Friends 3 Times";
                // Two-digit numbers go straight into the key with no padding, so mission 10 reads
                // "Mission 10Task 1status".
                Task1 = PlayerPrefs.GetString("Mission 10Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 10Task 2status");
            }
            if (Mission == 11)
            {
                addcoins = 50;
                TaskOne.text = "Speed Boost 6 Times";
                TaskTwo.text = "Kill 50 Enemies";
                Task1 = PlayerPrefs.GetString("Mission 11Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 11Task 2status");
            }
            if (Mission == 12)
            {
                addcoins = 50;
                TaskOne.text = "Kill 60 Enemies";
                TaskTwo.text = "Get a Score of 15000+";
                Task1 = PlayerPrefs.GetString("Mission 12Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 12Task 2status");
            }
            if (Mission == 13)
            {
                addcoins = 50;
                TaskOne.text = "Collect 100 Coins";
                TaskTwo.text = "Go 1300 Meters";
                Task1 = PlayerPrefs.GetString("Mission 13Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 13Task 2status");
            }
            if (Mission == 14)
            {
                addcoins = 50;
                TaskOne.text = "Avoid 13 Missles";
                TaskTwo.text = "Go 1500 Meters";
                Task1 = PlayerPrefs.GetString("Mission 14Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 14Task 2status");
            }
            if (Mission == 15)
            {
                addcoins = 50;
                TaskOne.text = "Kill 70 Enemies";
                TaskTwo.text = "Avoid 16 Missles";
                Task1 = PlayerPrefs.GetString("Mission 15Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 15Task 2status");
            }
            if (Mission == 16)
            {
                addcoins = 50;
                TaskOne.text = "Avoid 20 Missles";
                TaskTwo.text = "Get a Score of 18000+";
                Task1 = PlayerPrefs.GetString("Mission 16Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 16Task 2status");
            }
            if (Mission == 17)
            {
                addcoins = 50;
                TaskOne.text = "Go 1800 Meters";
                TaskTwo.text = "Get a Score of 22000+";
                Task1 = PlayerPrefs.GetString("Mission 17Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 17Task 2status");
            }
            if (Mission == 18)
            {
                addcoins = 50;
                TaskOne.text = "Go 2000 Meters";
                TaskTwo.text = "Kill 80 Enemies";
                Task1 = PlayerPrefs.GetString("Mission 18Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 18Task 2status");
            }
            if (Mission == 19)
            {
                addcoins = 50;
                TaskOne.text = "Get a Score of 26000+";
                TaskTwo.text = "Collect 300 Coins";
                Task1 = PlayerPrefs.GetString("Mission 19Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 19Task 2status");
            }
            if (Mission == 20)
            {
                addcoins = 50;
                TaskOne.text = "Go 2300 Meters";
                TaskTwo.text = "Kill 100 Enemies";
                Task1 = PlayerPrefs.GetString("Mission 20Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 20Task 2status");
            }
            
            if (Mission == 21)
            {
                addcoins = 50;
                TaskOne.text = "Avoid 25 Missles";
                TaskTwo.text = "Get a Score of 30000+";
                Task1 = PlayerPrefs.GetString("Mission 21Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 21Task 2status");
            }
            if (Mission == 22)
            {
                addcoins = 50;
                TaskOne.text = "Take 10 Hearts";
                TaskTwo.text = "Kill 125 Enemies";
                Task1 = PlayerPrefs.GetString("Mission 22Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 22Task 2status");
            }
            if (Mission == 23)
            {
                addcoins = 50;
                TaskOne.text = "Collect 350 Coins";
                TaskTwo.text = "Go 2500 Meters";
                Task1 = PlayerPrefs.GetString("Mission 23Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 23Task 2status");
            }
            if (Mission == 24)
            {
                addcoins = 50;
                TaskOne.text = "Take 15 Hearts";
                TaskTwo.text = "Collect 375 Coins";
                Task1 = PlayerPrefs.GetString("Mission 24Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 24Task 2status");
            }
            if (Mission == 25)
            {
                addcoins = 50;
                TaskOne.text = "Get a Score of 35000+";
                TaskTwo.text = "Go 2800 Meters";
                Task1 = PlayerPrefs.GetString("Mission 25Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 25Task 2status");
            }
            
            if (Mission == 26)
            {
                addcoins = 50;
                TaskOne.text = "Collect 10 Magnets";
                TaskTwo.text = "Go 3000 Meters";
                Task1 = PlayerPrefs.GetString("Mission 26Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 26Task 2status");
            }
            if (Mission == 27)
            {
                addcoins = 50;
                TaskOne.text = "Take 20 Hearts";
                TaskTwo.text = "Collect 400 Coins";
                Task1 = PlayerPrefs.GetString("Mission 27Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 27Task 2status");
            }
            if (Mission == 28)
            {
                addcoins = 50;
                TaskOne.text = "Die 6 Times";
                TaskTwo.text = "Collect Speed Boost 10 Times";
                Task1 = PlayerPrefs.GetString("Mission 28Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 28Task 2status");
            }
            if (Mission == 29)
            {
                addcoins = 50;
                TaskOne.text = "Kill 150 Enemies";
                TaskTwo.text = "Watch 5 Videos";
                Task1 = PlayerPrefs.GetString("Mission 29Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 29Task 2status");
            }
            if (Mission == 30)
            {
                addcoins = 50;
                TaskOne.text = "Avoid 5 firing Enemies";
                TaskTwo.text = "Collect 450 Coins";
                Task1 = PlayerPrefs.GetString("Mission 30Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 30Task 2status");
            }
            if (Mission == 31)
            {
                addcoins = 50;
                TaskOne.text = "Get a Score of 40000+";
                TaskTwo.text = "Avoid 30 Missles";
                Task1 = PlayerPrefs.GetString("Mission 31Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 31Task 2status");
            }
            if (Mission == 32)
            {
                addcoins = 50;
                TaskOne.text = "Kill 175 Enemies";
                TaskTwo.text = "Die 12 Times";
                Task1 = PlayerPrefs.GetString("Mission 32Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 32Task 2status");
            }
            if (Mission == 33)
            {
                addcoins = 50;
                // This has the same wording as mission 26's second task. The tick here still
                // depends only on mission 33's own key, because each branch builds its keys from
                // its own number.
                TaskOne.text = "Go 3000 Meters";
                TaskTwo.text = "Die 15 Times";
                Task1 = PlayerPrefs.GetString("Mission 33Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 33Task 2status");
            }
            if (Mission == 34)
            {
                addcoins = 50;
                TaskOne.text = "Kill 175 Enemies";
                TaskTwo.text = "Share on Facebook 10 times";
                Task1 = PlayerPrefs.GetString("Mission 34Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 34Task 2status");
            }
            if (Mission == 35)
            {
                addcoins = 50;
                TaskOne.text = "Get a Score of 45000+";
                TaskTwo.text = "Kill 200 Enemies";
                Task1 = PlayerPrefs.GetString("Mission 35Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 35Task 2status");
            }
            if (Mission == 36)
            {
                addcoins = 50;
                TaskOne.text = "Go 3500 Meters";
                TaskTwo.text = "Get Speed Boost 5 Times";
                Task1 = PlayerPrefs.GetString("Mission 36Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 36Task 2status");
            }
            if (Mission == 37)
            {
                addcoins = 50;
                TaskOne.text = "Get 15 Hearts";
                TaskTwo.text = "Get Speed Boost 10 Times";
                Task1 = PlayerPrefs.GetString("Mission 37Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 37Task 2status");
            }
            if (Mission == 38)
            {
                addcoins = 50;
                TaskOne.text = "Get a Score of 47000+";
                TaskTwo.text = "Avoid 15 Missles";
                Task1 = PlayerPrefs.GetString("Mission 38Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 38Task 2status");
            }
            if (Mission == 39)
            {
                addcoins = 50;
                TaskOne.text = "Kill 250 Enemies";
                TaskTwo.text = "Collect 10 Magnets";
                Task1 = PlayerPrefs.GetString("Mission 39Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 39Task 2status");
            }
            if (Mission == 40)
            {
                addcoins = 50;
                TaskOne.text = "Avoid 12 firing enemies";
                TaskTwo.text = "Watch 5 Videos";
                Task1 = PlayerPrefs.GetString("Mission 40Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 40Task 2status");
            }
            if (Mission == 41)
            {
                addcoins = 50;
                TaskOne.text = "Get a Score of 50000+";
                TaskTwo.text = "Kill 300 Enemies";
                Task1 = PlayerPrefs.GetString("Mission 41Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 41Task 2status");
            }
            if (Mission == 42)
            {
                addcoins = 50;
                TaskOne.text = "Go 4000 Meters";
                TaskTwo.text = "Speed Boost 5 Times";
                Task1 = PlayerPrefs.GetString("Mission 42Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 42Task 2status");
            }
            if (Mission == 43)
            {
                addcoins = 50;
                TaskOne.text = "Collect 500 Coins";
                TaskTwo.text = "Invite Friends 3 times";
                Task1 = PlayerPrefs.GetString("Mission 43Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 43Task 2status");
            }
            if (Mission == 44)
            {
                addcoins = 50;
                TaskOne.text = "Share on Facebook 5 times";
                TaskTwo.text = "Collect 10 Magnets";
                Task1 = PlayerPrefs.GetString("Mission 44Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 44Task 2status");
            }
            if (Mission == 45)
            {
                addcoins = 50;
                TaskOne.text = "Get a Score of 60000+";
                TaskTwo.text = "Invite friends 5 times";
                Task1 = PlayerPrefs.GetString("Mission 45Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 45Task 2status");
            }
            if (Mission == 46)
            {
                addcoins = 50;
                TaskOne.text = "Collect 5 Magnets";
                TaskTwo.text = "Collect 12 Hearts";
                Task1 = PlayerPrefs.GetString("Mission 46Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 46Task 2status");
            }
            if (Mission == 47)
            {
                addcoins = 50;
                TaskOne.text = "Kill 350 Enemies";
                TaskTwo.text = "Speed Boast 4";
                Task1 = PlayerPrefs.GetString("Mission 47Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 47Task 2status");
            }
            if (Mission == 48)
            {
                addcoins = 50;
                TaskOne.text = "Avoid 15 firing enemies";
                TaskTwo.text = "Watch 5 Videos";
                Task1 = PlayerPrefs.GetString("Mission 48Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 48Task 2status");
            }
            if (Mission == 49)
            {
                addcoins = 50;
                TaskOne.text = "Get a Score of 80000+";
                TaskTwo.text = "Avoid 10 Missles";
                Task1 = PlayerPrefs.GetString("Mission 49Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 49Task 2status");
            }
            // This is the highest number in the table. Completing it stores 51, and after that no
            // branch matches. Task1 and Task2 stay at the "False" set on completion, so no tick
            // shows and nothing advances again, while the labels keep mission 50's texts.
            if (Mission == 50)
            {
                addcoins = 50;
                TaskOne.text = "Share on Facebook 10 times";
                TaskTwo.text = "Kill 600 Enemies";
                Task1 = PlayerPrefs.GetString("Mission 50Task 1status");
                Task2 = PlayerPrefs.GetString("Mission 50Task 2status");
            }
            
      // This is a case-sensitive substring test, so a saved "True" leaves the tick hidden. Ticks
      // are only switched on here, and are switched off only when both tasks are done.
      if (Task1.Contains("true"))
        {
            // The tick stays active on later frames even if the saved status stops containing
            // "true", until a completion hides it.
            Task1Image.SetActive(true);
        }
      if (Task2.Contains("true"))
      {
          Task2Image.SetActive(true);
      }

      // The award text comes from the count of completed missions, not from addcoins. With
      // Mission_cmp at 2 it shows (2 + 1) * 150 = 450.
      int mission_done = PlayerPrefs.GetInt("Mission_cmp");
      int mission_earned = (mission_done + 1) * 150;
      // For example, with no Mission_cmp saved, GetInt gives 0 and the label reads "Award:  150",
      // with both spaces kept. Each completed mission adds 150, so a Mission_cmp of 9 gives 1500.
      Award.text = "Award:  "+mission_earned;


      // When both tasks are done, this clears the ticks, shows the coin total plus the reward, and
      // stores the next mission number.
      if (Task1.Contains("true") && Task2.Contains("true"))
      {
          // The ticks are hidden before the next mission's keys are read. On the following frame,
          // each one reappears only if the new mission's own key contains "true".
          Task1Image.SetActive(false);
          Task2Image.SetActive(false);
          // MainCoins is read fresh at each completion. This component does not write it back, so
          // with 120 saved, two completions both show 170 rather than 170 then 220.
          coinvalue = PlayerPrefs.GetInt("MainCoins");
          coinvalue = coinvalue + addcoins;
          // The shown total is the saved MainCoins plus this mission's reward. For example, 120
          // saved coins shows 170.
          cointext.text = coinvalue.ToString();
          // Counts up from the stored value rather than the field, then saves it. On the next
          // frame Update reads the new mission's keys, so this runs once per mission. It advances
          // again straight away if both of those keys already hold "true".
          Mission = PlayerPrefs.GetInt("MissionVal");
          // The count starts from the saved value, not from the clamped field. With no MissionVal
          // saved, GetInt gives 0, so finishing mission 1 stores 1 and leaves Mission at 1. The
          // next frame reads mission 1's keys again and, if both still contain "true", completes a
          // second time and stores 2.
          Mission++;
          // The new number is stored at once, so a later Start, such as after the scene reloads,
          // begins at it rather than at the finished mission.
          PlayerPrefs.SetInt("MissionVal",Mission);
          MissionTitle.text = "Mission " + Mission;
          // The statuses read were the finished mission's: a number past the table reads none.
          Task1 = "False";
          Task2 = "False";
      }

	}
	public void NextMission()
	{
		
	}
}
