/*
 * Checks the end-of-run screens. FinalRe adds the run to the saved coins and score, then sets the
 * level, the progress bar and the best-score display. ResultScores totals its labels into a level
 * and gems. FinalRe only works under the slowed time scale of a finished run, and the level bands
 * are driven through CheckResult with set totals.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ResultTests : GameTest
{
	static FinalRe Results ()
	{
		FinalRe results = Add<FinalRe> ();
		results.Dist_Text = Label ();
		results.Coins_Text = Label ();
		results.LastScr_Text = Label ();
		results.TotalScr_Text = Label ();
		results.LevelUp_Text = Label ();
		results.KillScore = Label ();
		results.Congrtz = Label ();
		results.ScrlBar = Add<Scrollbar> ();
		results.FacebookShareScreen = Hidden (1) [0];
		return results;
	}

	[Fact]
	public void ResultsAddTheRunAndShowABestScore ()
	{
		PlayerPrefs.SetInt ("Dist_pref", 2000);
		PlayerPrefs.SetInt ("FileKillScore", 30);
		PlayerPrefs.SetInt ("Coin_Val", 20);
		PlayerPrefs.SetInt ("MainCoins", 100);
		PlayerPrefs.SetInt ("LastScore_pref", 500);
		PlayerPrefs.SetInt ("BestScore", 2130);
		PlayerPrefs.SetInt ("CoinCount", 20);
		// The slowed scale marks the end of a run; without it FinalRe writes nothing, as the next
		// test shows.
		Time.timeScale = 0.1f;
		FinalRe results = Results ();
		Engine.Frame ();
		Assert.Equal ("2000", results.Dist_Text.text);
		Assert.Equal ("20", results.Coins_Text.text);
		Assert.Equal ("30", results.KillScore.text);
		// 2630 is saved as LastScore_pref, and 20 coins take MainCoins from 100 to 120; CoinCount
		// is removed.
		Assert.Equal ("2630", results.TotalScr_Text.text);
		// The saved best score of 2130 is shown, together with the share screen.
		Assert.Equal ("2130", results.Congrtz.text);
		Assert.True (results.FacebookShareScreen.activeSelf);
		Assert.Equal ("1", results.LevelUp_Text.text);
		Assert.Equal (120, PlayerPrefs.GetInt ("MainCoins"));
		Assert.Equal (2630, PlayerPrefs.GetInt ("LastScore_pref"));
		Assert.Equal (2000, PlayerPrefs.GetInt ("AC_Dist"));
		Assert.False (PlayerPrefs.HasKey ("CoinCount"));
		Engine.Run (0.5f);
		// After half a second the bar is expected near 2630 / 50000 = 0.0526, with a little room
		// above.
		Assert.InRange (results.ScrlBar.size, 0.0526f, 0.0527f + 0.0025f);
	}

	[Fact]
	public void ResultsNeedTheSlowedEndOfARun ()
	{
		PlayerPrefs.SetInt ("Dist_pref", 2000);
		PlayerPrefs.SetInt ("MagnetCount", 3);
		FinalRe results = Results ();
		// The dash stays, which shows no label was written; MagnetCount is still removed.
		results.Dist_Text.text = "-";
		Engine.Frame ();
		Assert.Equal ("-", results.Dist_Text.text);
		Assert.Equal (0, PlayerPrefs.GetInt ("MainCoins"));
		Assert.False (PlayerPrefs.HasKey ("MagnetCount"));
	}

	[Fact]
	public void LevelsFollowTheScoreBandsAndTheTargetAbove95000 ()
	{
		FinalRe results = Results ();
		// 60000 gives level 2 with progress 0.4, and 92500 gives level 5 with progress 0.5.
		results.TotalScore = 60000;
		results.CheckResult ();
		Assert.Equal ("2", results.LevelUp_Text.text);
		Assert.Equal (0.4f, results.scvalue, 4);
		results.TotalScore = 92500;
		results.CheckResult ();
		Assert.Equal (5, PlayerPrefs.GetInt ("FinalLevel"));
		Assert.Equal (0.5f, results.scvalue, 4);

		// Nothing saved: the target is the default 100000, so 95800 stays level 5.
		results.TotalScore = 95800;
		results.CheckResult ();
		Assert.Equal (5, results.LevelInt);
		// 0.16 fits a 5000-point band below the target: (95800 − 95000) / 5000.
		Assert.Equal (0.16f, results.scvalue, 4);
		Assert.False (PlayerPrefs.HasKey ("Targetvalue"));
		// Reaching 100000 gives level 6 and raises the saved target by 5000, to 105000. After
		// that, (104000 − 100000) / 5000 = 0.8.
		results.TotalScore = 100000;
		results.CheckResult ();
		Assert.Equal (6, results.LevelInt);
		Assert.Equal (105000, PlayerPrefs.GetInt ("Targetvalue"));
		results.TotalScore = 104000;
		results.CheckResult ();
		Assert.Equal (0.8f, results.scvalue, 4);
	}

	[Fact]
	public void ResultScoresTotalCoinsAtFiftyAndAwardGems ()
	{
		// levelStartValue is static, so it is set before the component starts.
		ResultScores.levelStartValue = 1000;
		ResultScores scores = Add<ResultScores> ();
		scores.DTScore = Label ();
		scores.DTScore.text = "300";
		scores.Coinscore = Label ();
		scores.Coinscore.text = "20";
		scores.LevelCheck = Label ();
		scores.LevelCheck.text = "0";
		scores.newone = Label ();
		scores.newone.text = "0";
		scores.Scrdtscore = Label ();
		scores.ScrCoinScore = Label ();
		scores.TotalVal = Label ();
		scores.LevelVal = Label ();
		scores.LevelTitle = Label ();
		scores.onetimepref = Label ();
		scores.gemsscr = Label ();
		// 300 distance plus 20 coins at 50 each gives 300 + 1000 = 1300. The result is level 1 and
		// 2 gems; the level start moves to 1500 and the 20 coins are saved as NCOINS.
		Engine.Run (0.55f);
		Assert.Equal ("1", scores.LevelVal.text);
		Assert.Equal ("1300", scores.TotalVal.text);
		Assert.Equal ("2", scores.gemsscr.text);
		Assert.Equal (1500, ResultScores.levelStartValue);
		Assert.Equal (20, PlayerPrefs.GetInt ("NCOINS"));
	}
}
