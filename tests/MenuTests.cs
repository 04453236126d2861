/*
 * Checks the menu-side scripts: scene buttons, the tutorial, GameStart's loader and enemy intros,
 * saved totals on labels, the daily bonus, achievements, the leaderboard, ad calls and small panel
 * helpers. Each test fills in a component's fields and lets Engine.Frame or Engine.Run drive its
 * start and timers. It then reads the result from labels, active flags, PlayerPrefs or the scene
 * name recorded in Engine.LevelAsked. Timed behaviour is pinned down by running just short of a
 * delay and then just past it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void SaharaOpensOnlyAtLevelFiveAfterTheLoadingImage ()
	{
		ChangeScene menu = Add<ChangeScene> ();
		GameObject[] shown = Hidden (3);
		menu.Loadingimg = shown [0];
		menu.CompleteLoading = shown [1];
		GameObject message = shown [2];
		Engine.Frame ();
		// Below level five, Sahara only shows the message passed in; two seconds later no scene
		// has been asked for.
		menu.Level = 4;
		menu.Sahara (message);
		Engine.Run (2);
		Assert.True (message.activeSelf);
		Assert.Null (Engine.LevelAsked);

		menu.Level = 5;
		menu.Sahara (message);
		// The loading image shows at once, and the scene is asked for between 1.4 and 1.6 seconds
		// later.
		Assert.True (menu.Loadingimg.activeSelf);
		Engine.Run (1.4f);
		Assert.Null (Engine.LevelAsked);
		Engine.Run (0.2f);
		Assert.Equal ("Sahara", Engine.LevelAsked);
		Assert.True (menu.CompleteLoading.activeSelf);
	}

	[Fact]
	public void AmazonNeedsABikeAndBackStartRestoresTime ()
	{
		ChangeScene menu = Add<ChangeScene> ();
		GameObject[] shown = Hidden (3);
		menu.Loadingimg = shown [0];
		menu.CompleteLoading = shown [1];
		menu.MsgPanal = shown [2];
		Engine.Frame ();
		// Without CanPlay set to yes, the message panel shows instead of loading.
		menu.AmazonForest ();
		Assert.True (menu.MsgPanal.activeSelf);
		PlayerPrefs.SetString ("CanPlay", "yes");
		menu.AmazonForest ();
		Engine.Run (1.6f);
		// The scene name is checked exactly as the button sends it.
		Assert.Equal ("Amaon", Engine.LevelAsked);

		// BackStart puts a slowed time scale back to 1 as well as asking for MainMenu.
		Time.timeScale = 0.1f;
		menu.BackStart ();
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal ("MainMenu", Engine.LevelAsked);
	}

	[Fact]
	public void TrackButtonsAndFacebookAskForTheirScenes ()
	{
		ChangeLevel tracks = Add<ChangeLevel> ();
		tracks.Loading = Hidden (1) [0];
		FacebookScene facebook = Add<FacebookScene> ();
		Engine.Frame ();
		tracks.Autumn ();
		Assert.True (tracks.Loading.activeSelf);
		Assert.Equal ("AutumnCity", Engine.LevelAsked);
		facebook.FacebookClick ();
		Assert.Equal ("FB", Engine.LevelAsked);
	}

	[Fact]
	public void TutorialLeadsToTheNextSceneAndStartsTheBuyStep ()
	{
		// The loaded level name is set before the component is added, because TutorialHandle reads
		// it when it starts.
		Application.loadedLevelName = "GarageStart";
		TutorialHandle tutorial = Add<TutorialHandle> ();
		tutorial.animation = Hidden (1) [0];
		Engine.Run (0.6f);
		// Within 0.6 seconds in GarageStart, the buy-rider step is saved and the animation is
		// shown.
		Assert.Equal ("BuyBiker", PlayerPrefs.GetString ("BuyTutorial"));
		Assert.True (tutorial.animation.activeSelf);
		tutorial.ButtonClick ();
		Assert.Equal ("BikerSelection", Engine.LevelAsked);
	}

	[Fact]
	public void FinishedTutorialShowsTheNextControlsAndNoAnimation ()
	{
		// With the tutorial finished, BikeSelection shows the second next control and keeps the
		// animation hidden, and its button goes to FirstScene.
		PlayerPrefs.SetString ("Tutorial", "TutorialEnds");
		Application.loadedLevelName = "BikeSelection";
		TutorialHandle tutorial = Add<TutorialHandle> ();
		tutorial.animation = Hidden (1) [0];
		tutorial.next = Hidden (2);
		Engine.Run (1);
		Assert.True (tutorial.next [1].activeSelf);
		Assert.False (tutorial.animation.activeSelf);
		tutorial.ButtonClick ();
		Assert.Equal ("FirstScene", Engine.LevelAsked);
	}

	[Fact]
	public void SceneCallLoadsAsynchronouslyWithAProgressBar ()
	{
		// levels is a private static that outlives each test, so reflection sets it to 0 first.
		typeof(GameStart).GetField ("levels", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue (null, 0);
		GameStart start = Add<GameStart> ();
		start.button = Add<Button> ();
		start.scrolly = Add<Scrollbar> ();
		start.LoadingPanel = Hidden (1) [0];
		Engine.Frame ();
		// A half-full bar is reset to 0 when loading starts.
		start.scrolly.size = 0.5f;
		start.SceneCall ();
		Assert.True (start.LoadingPanel.activeSelf);
		Assert.Equal ("1", Engine.LevelAsked);
		Assert.Equal (0f, start.scrolly.size);
		// After three more calls, 1 is still the last scene asked for.
		start.SceneCall ();
		start.SceneCall ();
		start.SceneCall ();
		Assert.Equal ("1", Engine.LevelAsked);
	}

	[Fact]
	public void BossLevelsLockPlayAndShowTheBossIntro ()
	{
		// Level 10 shows boss screen 1, not screen 0, and locks the play button.
		PlayerPrefs.SetInt ("FinalLevel", 10);
		GameStart start = Add<GameStart> ();
		start.button = Add<Button> ();
		start.EnemyBossScreens = Hidden (5);
		// The time scale is zero, yet the intro appears within 1.1 seconds of run time.
		Time.timeScale = 0;
		Engine.Run (1.1f);
		Assert.False (start.button.interactable);
		Assert.True (start.EnemyBossScreens [1].activeSelf);
		Assert.False (start.EnemyBossScreens [0].activeSelf);
	}

	[Fact]
	public void EnemyIntrosShowOnceEachInOrder ()
	{
		PlayerPrefs.SetInt ("FinalLevel", 6);
		GameStart start = Add<GameStart> ();
		start.button = Add<Button> ();
		start.EnemyScreens = Hidden (9);
		// Without Once set, level 6 shows no intro on its own.
		Engine.Run (2.1f);
		Assert.False (start.EnemyScreens [1].activeSelf);
		// With Once at 1, the call shows screen 1 and moves Once to 2; the next call shows
		// nothing.
		PlayerPrefs.SetInt ("Once", 1);
		start.EnemyScreensCall ();
		Assert.True (start.EnemyScreens [1].activeSelf);
		Assert.Equal (2, PlayerPrefs.GetInt ("Once"));
		start.EnemyScreens [1].SetActive (false);
		start.EnemyScreensCall ();
		Assert.False (start.EnemyScreens [1].activeSelf);
	}

	[Fact]
	public void MenuShowsSavedCoinsLevelScoreAndPlaneLabel ()
	{
		PlayerPrefs.SetInt ("MainCoins", 500);
		PlayerPrefs.SetInt ("FinalLevel", 3);
		PlayerPrefs.SetInt ("LastScore_pref", 1200);
		PlayerPrefs.SetInt ("PlaneLevel", 1);
		PlayerPrefs.SetString ("CanPlay", "yes");
		FrameHandler frame = Add<FrameHandler> ();
		frame.cointxt = Label ();
		frame.leveltxt = Label ();
		frame.scoretxt = Label ();
		CoinScripts coins = Add<CoinScripts> ();
		coins.Coins = Label ();
		coins.PlaneLevel = Label ();
		AerServ.watchcoins watch = Add<AerServ.watchcoins> ();
		watch.coinsval = Label ();
		watch.watchCoins = Label ();
		Engine.Frame ();
		// The labels take their values straight from the saved coins, level and last score.
		Assert.Equal (new[] { "500", "3", "1200" }, new[] { frame.cointxt.text, frame.leveltxt.text, frame.scoretxt.text });
		Assert.Equal ("500", coins.Coins.text);
		// Plane level 1 with CanPlay set to yes reads Plane 002.
		Assert.Equal ("Plane 002", coins.PlaneLevel.text);
		Assert.Equal ("500", watch.coinsval.text);
		Assert.Equal ("0", watch.watchCoins.text);
	}

	[Fact]
	public void PlaneLabelStaysEmptyUntilABikeCanBePlayed ()
	{
		// With nothing saved, coins read 0 and the plane label is cleared rather than left as it
		// was.
		CoinScripts coins = Add<CoinScripts> ();
		coins.Coins = Label ();
		coins.PlaneLevel = Label ();
		coins.PlaneLevel.text = "old";
		Engine.Frame ();
		Assert.Equal ("0", coins.Coins.text);
		Assert.Equal ("", coins.PlaneLevel.text);
	}

	static void ClaimedAgo (TimeSpan ago)
	{
		// Written in the local DateTime.ToString format, as a claim made that long ago.
		PlayerPrefs.SetString ("sysString", (DateTime.Now - ago).ToString ());
	}

	[Fact]
	public void DailyBonusOpensTheNextDayAfterADayAndResetsAfterTwo ()
	{
		PlayerPrefs.SetInt ("MainCoins", 50);
		DailyBonusTimer bonus = Add<DailyBonusTimer> ();
		bonus.RewardBtn = Hidden (5);
		bonus.timeremians = Label ();
		// With no claim saved, the first reward button shows.
		Engine.Run (1.1f);
		Assert.True (bonus.RewardBtn [0].activeSelf);
		// Reward 1 adds 100 (50 to 150) and hides its button. A second later the countdown runs
		// from just under 24 hours.
		bonus.GetReward1 ();
		Assert.Equal (150, PlayerPrefs.GetInt ("MainCoins"));
		Assert.False (bonus.RewardBtn [0].activeSelf);
		Engine.Run (1);
		Assert.StartsWith ("Time Remaining: 23:59:", bonus.timeremians.text);
		Assert.False (bonus.RewardBtn [1].activeSelf);

		// A claim 25 hours old opens reward 2, which adds 200 (150 to 350) and saves Days as 2.
		ClaimedAgo (TimeSpan.FromHours (25));
		Engine.Run (1);
		Assert.True (bonus.RewardBtn [1].activeSelf);
		bonus.GetReward2 ();
		Assert.Equal (350, PlayerPrefs.GetInt ("MainCoins"));
		Assert.Equal (2, PlayerPrefs.GetInt ("Days"));

		// After 49 hours the streak resets: Days is removed, reward 1 shows again and the label
		// drops the countdown.
		ClaimedAgo (TimeSpan.FromHours (49));
		Engine.Run (1);
		Assert.True (bonus.RewardBtn [0].activeSelf);
		Assert.False (PlayerPrefs.HasKey ("Days"));
		Assert.Equal ("Time Remainings: ", bonus.timeremians.text);
	}

	[Fact]
	public void AchievementClaimPaysAndRaisesTheGoal ()
	{
		// 60 kills against a goal of 50: the label caps at 50/50 and the claim controls turn on.
		PlayerPrefs.SetInt ("AC_Kill", 60);
		PlayerPrefs.SetInt ("MainCoins", 10);
		GetAchievement achievement = Add<GetAchievement> ();
		achievement.PlayerPrefName = "AC_Kill";
		achievement.TargetValue = 50;
		achievement.GetCoins = Hidden (1) [0];
		achievement.slider = Add<Slider> ();
		achievement.thisbtn = Add<Button> ();
		achievement.thisbtn.interactable = false;
		achievement.TargetVal = Label ();
		Engine.Frame ();
		Assert.Equal ("50/50", achievement.TargetVal.text);
		Assert.True (achievement.thisbtn.interactable);
		Assert.True (achievement.GetCoins.activeSelf);

		// The first claim pays 100 and raises the goal to 100. Progress shows 0 and the controls
		// turn off.
		achievement.GetAchievementBonus ();
		Assert.Equal (110, PlayerPrefs.GetInt ("MainCoins"));
		Assert.Equal ("0/100", achievement.TargetVal.text);
		Assert.Equal (100f, achievement.slider.maxValue);
		Assert.False (achievement.thisbtn.interactable);
		Assert.False (achievement.GetCoins.activeSelf);

		// The second claim in the same screen: base × 3, not the raised goal × 3.
		achievement.GetAchievementBonus ();
		// Called directly while the button is off: it adds 200 coins (110 to 310) and sets a goal
		// of 150.
		Assert.Equal (310, PlayerPrefs.GetInt ("MainCoins"));
		Assert.Equal ("0/150", achievement.TargetVal.text);
		Assert.Equal (150f, achievement.slider.maxValue);
	}

	[Fact]
	public void LeaderboardGetsTheLastScoreAndShows ()
	{
		PlayerPrefs.SetInt ("LastScore_pref", 777);
		SubmitShowLb board = Add<SubmitShowLb> ();
		Engine.Frame ();
		board.SubmitAndShow ();
		// The leaderboard calls land on the singleton, which records each submitted score by board
		// id and which board was shown.
		GooglePlayManager service = SA_Singleton<GooglePlayManager>.instance;
		Assert.Equal (777, service.scores ["YOUR_LEADERBOARD_ID"]);
		Assert.Equal ("YOUR_LEADERBOARD_ID", service.boardShown);
	}

	[Fact]
	public void OpeningChildsShowsAdsThenTwoPanelsAndShowAddHidesTheBanner ()
	{
		OPenChilds open = Add<OPenChilds> ();
		open.OpenPanels = Hidden (3);
		// Within 0.2 seconds one interstitial and the banner show, but no panel. By 0.4 seconds
		// the first two panels are open and the third stays shut.
		Engine.Run (0.2f);
		Assert.Equal (1, ads.instance.interstitialsShown);
		Assert.True (AndroidAdMobBanner.instance.shown);
		Assert.False (open.OpenPanels [0].activeSelf);
		Engine.Run (0.2f);
		Assert.True (open.OpenPanels [0].activeSelf && open.OpenPanels [1].activeSelf);
		Assert.False (open.OpenPanels [2].activeSelf);

		// ShowAdd hides the ads banner as soon as it starts.
		Add<ShowAdd> ();
		Engine.Frame ();
		Assert.False (ads.instance.banner.activeSelf);
	}

	[Fact]
	public void PanelsOpenCloseAndHide ()
	{
		Dependent dependent = Add<Dependent> ();
		GameObject panel = Hidden (1) [0];
		dependent.OpenPanel (panel);
		Assert.True (panel.activeSelf);
		dependent.ClosePanel (panel);
		Assert.False (panel.activeSelf);

		GameObject screen = Make ("Screen");
		// The handler sits under Group, which sits under Screen. DisableAll turns off every listed
		// button and deactivates Screen, two levels up.
		HandleUI ui = Add<HandleUI> ("Handler", Make ("Group", screen));
		ui.AllButtons = new[] { Add<Button> (), Add<Button> () };
		Engine.Frame ();
		ui.DisableAll ();
		Assert.False (ui.AllButtons [0].interactable || ui.AllButtons [1].interactable);
		Assert.False (screen.activeSelf);

		ImageHide image = Add<ImageHide> ();
		// ImageHide hides its own object between 9.9 and 10.1 seconds after it starts.
		Engine.Run (9.9f);
		Assert.True (image.gameObject.activeSelf);
		Engine.Run (0.2f);
		Assert.False (image.gameObject.activeSelf);
	}

	[Fact]
	public void MotionEffectFollowsEnablemotion ()
	{
		GameObject camera = Make ("Camera");
		AmplifyMotionEffect effect = camera.AddComponent<AmplifyMotionEffect> ();
		effect.enabled = false;
		Enablemotion motion = Add<Enablemotion> ("Motion", camera);
		// Enablemotion turns on the camera's effect within 1.1 seconds and turns it off when its
		// own object is deactivated.
		Engine.Run (1.1f);
		Assert.True (effect.enabled);
		motion.gameObject.SetActive (false);
		Assert.False (effect.enabled);
	}
}
