/*
 * Checks mission progress: MissionHandling tasks under a mission object, the level-up and
 * mission-done notices, the mission text board, MissionTask with Missions, and the countdown
 * clock. The tasks save a status each and count completed missions. Status keys join the mission
 * object's name, the task's name and the word status, so the names given here matter. Progress is
 * driven by the PlayerPrefs values a run would save, and Engine.Run covers the popup and polling
 * delays.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MissionTests : GameTest
{
	/// <summary>
	/// Each task gets a hidden popup image, a label and a detail text that names it, so the shown
	/// text identifies the task.
	/// </summary>
	static MissionHandling Task (GameObject mission, string name)
	{
		MissionHandling task = Add<MissionHandling> (name, mission);
		task.image = Hidden (1) [0];
		task.Taskdetail = Label ();
		task.Details = name + " done";
		return task;
	}

	[Fact]
	public void MissionCountsOnceWhenAllItsTasksAreDone ()
	{
		GameObject mission = Make ("Mission 3");
		mission.AddComponent<TaskDetails> ();
		MissionHandling distance = Task (mission, "Task 1");
		distance.GetDistance = 100;
		MissionHandling coins = Task (mission, "Task 2");
		coins.FinalCoins = 5;
		// By 0.5 seconds, the unmet task has saved its status as false.
		Engine.Run (0.5f);
		Assert.Equal ("false", PlayerPrefs.GetString ("Mission 3Task 1status"));

		// 150 meets the distance goal of 100, so the popup shows this task's detail.
		PlayerPrefs.SetInt ("Dist_pref", 150);
		Engine.Frame ();
		Assert.True (distance.image.activeSelf);
		Assert.Equal ("Task 1 done", distance.Taskdetail.text);
		// The popup shows for 5 seconds, then it and the task hide.
		Engine.Run (5.1f);
		Assert.False (distance.image.activeSelf || distance.gameObject.activeSelf);
		// Task 2 is not done yet, so the mission is not counted.
		Assert.Equal (0, PlayerPrefs.GetInt ("Mission_cmp"));

		PlayerPrefs.SetInt ("CoinCount", 5);
		Engine.Run (5.1f);
		Assert.Equal ("true", PlayerPrefs.GetString ("Mission 3Task 2status"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Mission_cmp"));

		// Enabling and disabling the task, then disabling the mission, does not count the mission
		// a second time.
		distance.gameObject.SetActive (true);
		distance.gameObject.SetActive (false);
		mission.SetActive (false);
		Engine.Frame ();
		Assert.Equal (1, PlayerPrefs.GetInt ("Mission_cmp"));
	}

	[Fact]
	public void TaskTargetsOfZeroAreMetAndKillsCountInFifties ()
	{
		GameObject mission = Make ("Mission 1");
		mission.AddComponent<TaskDetails> ();
		MissionHandling free = Task (mission, "Task 1");
		MissionHandling kills = Task (mission, "Task 2");
		// The kill goal of 2 is checked in fifties: 99 falls short and 100 (2 × 50) meets it. Task
		// 1, with no goals set, is met at once.
		kills.Getkill = 2;
		PlayerPrefs.SetInt ("FileKillScore", 99);
		Engine.Run (0.5f);
		Assert.Equal ("true", PlayerPrefs.GetString ("Mission 1Task 1status"));
		Assert.Equal ("false", PlayerPrefs.GetString ("Mission 1Task 2status"));
		PlayerPrefs.SetInt ("FileKillScore", 100);
		Engine.Frame ();
		Assert.Equal ("true", PlayerPrefs.GetString ("Mission 1Task 2status"));
	}

	[Fact]
	public void DoneTaskStaysHiddenWhenItsSceneIsBuiltAgain ()
	{
		// Saved as done before the scene is built, so the task hides itself without adding to
		// Mission_cmp.
		PlayerPrefs.SetString ("Mission 2Task 1status", "true");
		GameObject mission = Make ("Mission 2");
		mission.AddComponent<TaskDetails> ();
		MissionHandling task = Task (mission, "Task 1");
		task.GetDistance = 10;
		Engine.Frame ();
		Assert.False (task.gameObject.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("Mission_cmp"));
	}

	/// <summary>
	/// Builds a fresh notice screen on each call, so every build reads the saved level and mission
	/// count anew.
	/// </summary>
	static Notification_Levelup Notices ()
	{
		Notification_Levelup notices = Add<Notification_Levelup> ();
		notices.Level_up_panel = Hidden (1) [0];
		notices.Mission_Done_panel = Hidden (1) [0];
		Engine.Frame ();
		return notices;
	}

	[Fact]
	public void LevelUpAndMissionDonePanelsShowOnceEach ()
	{
		// The first build, at level 2, shows nothing.
		PlayerPrefs.SetInt ("FinalLevel", 2);
		Notification_Levelup first = Notices ();
		Assert.False (first.Level_up_panel.activeSelf || first.Mission_Done_panel.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("Mission_cmp"));

		PlayerPrefs.SetInt ("FinalLevel", 3);
		PlayerPrefs.SetInt ("Mission_cmp", 1);
		// Level 3 with a completed mission: the level-up panel shows first and mission-done waits
		// for the next build. A fourth build shows neither.
		Notification_Levelup second = Notices ();
		Assert.True (second.Level_up_panel.activeSelf);
		Assert.False (second.Mission_Done_panel.activeSelf);

		Notification_Levelup third = Notices ();
		Assert.False (third.Level_up_panel.activeSelf);
		Assert.True (third.Mission_Done_panel.activeSelf);
		Assert.False (Notices ().Mission_Done_panel.activeSelf);
	}

	static missiontexts Texts ()
	{
		missiontexts texts = Add<missiontexts> ();
		texts.TaskOne = Label ();
		texts.TaskTwo = Label ();
		texts.Award = Label ();
		texts.cointext = Label ();
		texts.MissionTitle = Label ();
		texts.Task1Image = Hidden (1) [0];
		texts.Task2Image = Hidden (1) [0];
		return texts;
	}

	[Fact]
	public void MissionTextsShowTheTasksAndMoveOnWhenBothAreDone ()
	{
		PlayerPrefs.SetInt ("MainCoins", 120);
		// Mission 1 is current, and its first task is saved as done before the first frame.
		PlayerPrefs.SetInt ("MissionVal", 1);
		PlayerPrefs.SetInt ("Mission_cmp", 2);
		missiontexts texts = Texts ();
		PlayerPrefs.SetString ("Mission 1Task 1status", "true");
		Engine.Frame ();
		Assert.Equal ("Assignment# 1", texts.MissionTitle.text);
		Assert.Equal ("Kill 10 Enemies", texts.TaskOne.text);
		Assert.Equal ("Award:  450", texts.Award.text);
		Assert.True (texts.Task1Image.activeSelf && !texts.Task2Image.activeSelf);

		PlayerPrefs.SetString ("Mission 1Task 2status", "true");
		Engine.Frame ();
		// Both tasks are done: 120 + 50 = 170 coins, mission 2 becomes current and the first task
		// image hides. The next frame shows mission 2's first task.
		Assert.Equal ("170", texts.cointext.text);
		Assert.Equal (2, PlayerPrefs.GetInt ("MissionVal"));
		Assert.Equal ("Mission 2", texts.MissionTitle.text);
		Assert.False (texts.Task1Image.activeSelf);
		Engine.Frame ();
		Assert.Equal ("Collect 30 Coins", texts.TaskOne.text);

		// The last mission moves on once: no mission 51 reads its statuses.
		PlayerPrefs.SetInt ("MissionVal", 50);
		// With mission 50 done, MissionVal moves to 51 only once across several frames.
		PlayerPrefs.SetString ("Mission 50Task 1status", "true");
		PlayerPrefs.SetString ("Mission 50Task 2status", "true");
		Texts ();
		Engine.Run (0.1f);
		Assert.Equal (51, PlayerPrefs.GetInt ("MissionVal"));
	}

	[Fact]
	public void MissionTaskAdvancesOnceWhenKillsReachFiveHundredAndMissionsReadsIt ()
	{
		GameObject board = Make ("Missions");
		MissionTask task = board.AddComponent<MissionTask> ();
		Missions missions = board.AddComponent<Missions> ();
		Engine.Frame ();
		Assert.Equal ("Complete distance of 5000", missions.Taska);
		// 499 kills do not advance the mission. 550 moves MissionInt to 1 just once over three
		// frames and leaves Missiondone false.
		PlayerPrefs.SetInt ("FileKillScore", 499);
		Engine.Frame ();
		Assert.Equal (0, PlayerPrefs.GetInt ("MissionInt"));
		PlayerPrefs.SetInt ("FileKillScore", 550);
		Engine.Run (3 / 60f);
		Assert.False (task.Missiondone);
		Assert.Equal (1, PlayerPrefs.GetInt ("MissionInt"));
	}

	[Fact]
	public void MissionClockCountsDown ()
	{
		// One minute shows 01:00, and after just over a second it shows 00:59.
		Mission clock = Add<Mission> ();
		clock.min = 1;
		clock.timer = Label ();
		Engine.Frame ();
		Assert.Equal ("01:00", clock.timer.text);
		Engine.Run (1.05f);
		Assert.Equal ("00:59", clock.timer.text);
	}
}
