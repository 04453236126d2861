/*
 * Tests drive the runner's gameplay scripts through simulated frames. Each test builds objects
 * with the GameTest helpers and advances time with Engine.Frame or Engine.Run. It then checks
 * labels, active flags, transforms, PlayerPrefs and the static flags GameManager.Boost,
 * Pause.pause and ClickEvents.Boost that the components share.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RunTests : GameTest
{
	/// <summary>
	/// Builds a player box with a physics body and wires the labels, collider and particle objects
	/// and audio source that the tests later inspect on CollectiblesCS.
	/// </summary>
	static CollectiblesCS Player ()
	{
		CollectiblesCS pickups = Box ("Player", Vector3.zero, body: true).AddComponent<CollectiblesCS> ();
		pickups.scoreText = Label ();
		pickups.CoinVal = Label ();
		pickups.HeartCol = Make ("HeartCollider");
		pickups.SpeedCollider = Make ("SpeedCollider");
		pickups.Heartparts = Make ("HeartParticles");
		pickups.magparts = Make ("MagnetParticles");
		pickups.Speedparts = Make ("SpeedParticles");
		pickups.CoinsSound = pickups.gameObject.AddComponent<AudioSource> ();
		return pickups;
	}

	[Fact]
	public void PickupsCountCoinsPowerUpsAndDistance ()
	{
		// The banner is shown before any pickup and is asserted hidden after the first frame.
		AndroidAdMobBanner.instance.ShowBanner ();
		PlayerPrefs.SetInt ("MAGS", 1);
		CollectiblesCS player = Player ();
		// All six tagged boxes sit at the origin on top of the player, so they are all collected
		// in one frame. The coins give 1 + 5 + 10 = 16, which is checked on the label and in three
		// prefs.
		foreach (string tag in new[] { "Coin1", "Coin5", "Coin10", "Magnet", "Heart", "Speed" })
			Box (tag, Vector3.zero, tag, true);
		Engine.Frame ();
		Assert.False (AndroidAdMobBanner.instance.shown);
		Assert.Equal ("16", player.CoinVal.text);
		Assert.Equal (16, PlayerPrefs.GetInt ("Coin_Val"));
		Assert.Equal (16, PlayerPrefs.GetInt ("CoinCount"));
		Assert.Equal (16, PlayerPrefs.GetInt ("AC_Coins"));
		Assert.Equal (1, PlayerPrefs.GetInt ("MagnetCount"));
		Assert.Equal (1, PlayerPrefs.GetInt ("HeartCount"));
		Assert.Equal (1, PlayerPrefs.GetInt ("SpeedCount"));
		// One frame after pickup, MagTimer is checked to be just under 8.
		Assert.InRange (player.MagTimer, 7.9f, 8f);
		Assert.True (GameManager.Boost);
		Engine.Frame ();
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Coin5"));
		Assert.True (player.magparts.activeSelf && player.HeartCol.activeSelf && player.Speedparts.activeSelf);
		Assert.Equal ("true", PlayerPrefs.GetString ("Magnet"));

		// After 4.1 seconds the boost has ended but the magnet particles are still on. After about
		// 8.1 seconds the heart collider is off and the Magnet pref reads "false".
		Engine.Run (4.1f);
		Assert.False (GameManager.Boost);
		Assert.True (player.magparts.activeSelf);
		Engine.Run (4);
		Assert.False (player.HeartCol.activeSelf);
		Assert.Equal ("false", PlayerPrefs.GetString ("Magnet"));
		Assert.Equal (player.scoreText.text, PlayerPrefs.GetInt ("Dist_pref").ToString ());
		// About 8 seconds of running is expected to give 330 to 360, in line with roughly 66 per
		// unboosted second.
		Assert.InRange (PlayerPrefs.GetInt ("Dist_pref"), 330, 360);
	}

	[Fact]
	public void DistanceStopsWhilePausedAndGrowsSlowerWhileBoosted ()
	{
		CollectiblesCS player = Player ();
		// One second gives 66 and a paused second adds nothing. A boosted second adds 19 (66 to
		// 85).
		Engine.Run (1);
		Assert.Equal ("66", player.scoreText.text);
		Pause.pause = true;
		Engine.Run (1);
		Assert.Equal ("66", player.scoreText.text);
		Pause.pause = false;
		GameManager.Boost = true;
		Engine.Run (1);
		Assert.Equal ("85", player.scoreText.text);
		Assert.True (player.SpeedCollider.activeSelf);
	}

	[Fact]
	public void TracksScrollFasterWithBoostAndSpeedUp ()
	{
		MoveTrackc track = Add<MoveTrackc> ();
		track.speed = 6;
		oldmovetrack old = Add<oldmovetrack> ();
		Engine.Run (1);
		// At speed 6 the track moves about 6 along negative z in one second. A boosted second
		// moves it about 15 further, to -21.
		Assert.InRange (track.transform.position.z, -6.1f, -5.9f);
		GameManager.Boost = true;
		Engine.Run (1);
		Assert.InRange (track.transform.position.z, -21.1f, -20.9f);
		Assert.Equal (3.23f, old.speed, 3);
		Assert.True (old.transform.position.z < -3);
		// Over the next 24 seconds both speeds rise, to 6.16 and 6.68.
		Engine.Run (24);
		Assert.Equal (6.16f, track.speed, 3);
		Assert.Equal (6.68f, old.speed, 3);
	}

	[Fact]
	public void BoostButtonDrainsTheMeterAndPushesThePlayer ()
	{
		// The meter starts full. One second after the click leaves 0.6 to 0.7 and moves the boost
		// object about 100 along z.
		PlayerPrefs.SetFloat ("boost", 1);
		GameObject player = Make ("Player");
		player.AddComponent<Animator> ();
		Boost boost = Add<Boost> ();
		boost.player = player;
		boost.boosto = Label ();
		boost.parts = Make ("Particles");
		ClickEvents button = Add<ClickEvents> ();
		Engine.Frame ();
		button.Click ();
		Engine.Run (1);
		Assert.InRange (PlayerPrefs.GetFloat ("boost"), 0.6f, 0.7f);
		Assert.InRange (boost.transform.position.z, 99, 101);
		Assert.Equal ("12", boost.boosto.text);
		Assert.True (boost.parts.activeSelf);
		// About 3.1 seconds after the click the shared ClickEvents.Boost flag and the particles
		// are off.
		Engine.Run (2.1f);
		Assert.False (ClickEvents.Boost);
		Assert.False (boost.parts.activeSelf);

		button.Click ();
		// Releasing at once still lets the meter drop about another 0.3 over the next second.
		button.notClick ();
		Engine.Run (1);
		Assert.InRange (PlayerPrefs.GetFloat ("boost"), 0.3f, 0.4f);
	}

	[Fact]
	public void FingerSteersAndThePlaneBanks ()
	{
		MovePlayer steer = Add<MovePlayer> ();
		steer.plane = Make ("Plane");
		// A 100-pixel rightward drag moves the plane by -0.05 on x, which is -0.0005 per pixel.
		Input.touches = new[] { new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector3 (100, 0, 0) } };
		Engine.Frame ();
		Assert.Equal (-0.05f, steer.plane.transform.position.x, 4);

		Direction yaw = Add<Direction> ();
		yaw.PPlane = Make ("Plane");
		yaw.Cube = Make ("Cube");
		// With the cube at x = 5, yaw turns forward toward negative x and pitch toward negative y.
		// Moving the cube to x = 1 brings the yaw back to straight ahead.
		yaw.Cube.transform.position = new Vector3 (5, 0, 0);
		Directioncsharp pitch = Add<Directioncsharp> ();
		pitch.PPlane = Make ("Plane");
		pitch.Cube = yaw.Cube;
		Engine.Frame ();
		Assert.True ((yaw.PPlane.transform.rotation * Vector3.forward).x < 0);
		Assert.True ((pitch.PPlane.transform.rotation * Vector3.forward).y < 0);
		yaw.Cube.transform.position = new Vector3 (1, 0, 0);
		Engine.Frame ();
		Assert.Equal (0f, (yaw.PPlane.transform.rotation * Vector3.forward).x, 4);
	}

	[Fact]
	public void MovementTogglesShootingAndRockets ()
	{
		// Time.timeScale is 0, yet the flags still change over simulated time.
		Time.timeScale = 0;
		Movement movement = Add<Movement> ();
		Engine.Run (1.05f);
		Assert.True (movement.ReturnTF () && movement.Rockettf ());
		Engine.Run (0.3f);
		Assert.False (movement.ReturnTF ());
		Assert.True (movement.Rockettf ());
	}

	[Fact]
	public void CountdownShowsTwoOneGoThenHides ()
	{
		countdown count = Add<countdown> ();
		count.count = Label ();
		count.Bgimg = Add<Image> ();
		// The countdown shows "2" after about 1 second and "GO!" at about 3 seconds. By about 4
		// seconds the label and background are both hidden.
		Engine.Run (1.05f);
		Assert.Equal ("2", count.count.text);
		Engine.Run (2);
		Assert.Equal ("GO!", count.count.text);
		Assert.True (count.count.enabled);
		Engine.Run (1);
		Assert.False (count.count.enabled || count.Bgimg.enabled);
	}

	[Fact]
	public void PauseStopsTimeAndResumesAfterThreeTwoOne ()
	{
		Pause pause = Add<Pause> ();
		pause.pause_panel = Hidden (1) [0];
		pause.btn_Play = Make ("Play");
		pause.txt_Time = Label ();
		Engine.Frame ();
		// The first call pauses the game. The second hides Play, sets timeScale to 0.01 and counts
		// 3, 2 before restoring normal time.
		pause.Call_Method ();
		Assert.True (Pause.pause && pause.pause_panel.activeSelf);
		Assert.Equal (0f, Time.timeScale);
		Engine.Run (1);
		pause.Call_Method ();
		Assert.False (pause.btn_Play.activeSelf);
		Assert.Equal (0.01f, Time.timeScale);
		Engine.Run (1.5f);
		Assert.Equal ("3", pause.txt_Time.text);
		Engine.Run (1);
		Assert.Equal ("2", pause.txt_Time.text);
		Engine.Run (2);
		Assert.False (Pause.pause || pause.pause_panel.activeSelf);
		Assert.True (pause.btn_Play.activeSelf);
		Assert.Equal (1f, Time.timeScale);
	}

	[Fact]
	public void EnemyScreenFreezesTime ()
	{
		Add<EnemyScreen> ();
		Engine.Frame ();
		Assert.Equal (0f, Time.timeScale);
	}
}
