/*
 * Checks riding behaviour: Moveobj's speed and braking, tilt steering, the fuel and coin HUD,
 * traffic spawning and reactions, and the attack and jump controls. Objects are built with
 * colliders, bodies and tags. Engine frames and timed runs then decide collisions, spawn timers
 * and motion, while input comes from Input.acceleration and Input.SetAxis. Random.InitState fixes
 * the spawner's choices so the run repeats.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RideTests : GameTest
{
	/// <summary>
	/// Tagged ply and given its score and speed labels.
	/// </summary>
	static Moveobj Bike (float speed)
	{
		Moveobj bike = Add<Moveobj> ("Bike");
		bike.gameObject.tag = "ply";
		bike.speed = speed;
		bike.Scoretxt = Label ();
		bike.speedo = Label ();
		return bike;
	}

	[Fact]
	public void BrakeSlowsTheBikeAndReleaseSpeedsItUp ()
	{
		Moveobj bike = Bike (100);
		buttonstate brake = Add<buttonstate> ();
		Engine.Frame ();
		// A speed of 100 reads as 50 KM/H.
		Assert.Equal ("50 KM/H", bike.speedo.text);
		brake.Brake ();
		// After one second of braking, the speed is between 70 and 99 and the bike has moved
		// forward.
		Engine.Run (1);
		Assert.InRange (bike.speed, 70f, 99f);
		Assert.True (bike.transform.position.z > 1);
		// One slow-down timer, which stops under 80; then one speed-up timer, every 5 seconds.
		Engine.Run (4);
		float braked = bike.speed;
		Assert.InRange (braked, 79f, 80f);
		brake.UPBrake ();
		Engine.Run (1);
		// Within the first second after release, the speed-up timer adds between 0.1 and 0.2.
		Assert.InRange (bike.speed, braked + 0.1f, braked + 0.2f);
		Assert.NotEqual ("0", bike.Scoretxt.text);
	}

	[Fact]
	public void TiltSteersWithinTheClampsAndLeansTheParent ()
	{
		Bike (0);
		GameObject rider = Make ("Rider");
		Sensors sensors = Add<Sensors> ("Sensors", rider);
		sensors.leftclamp = -2;
		sensors.rightclamp = 2;
		// Full tilt to one side for half a second.
		Input.acceleration = new Vector3 (1, 0, 0);
		Engine.Run (0.5f);
		// The sensors object ends near x = −5, the rider's right side rises and boost is saved as
		// 1.
		Assert.InRange (sensors.transform.position.x, -5.1f, -4.9f);
		Assert.True ((rider.transform.rotation * Vector3.right).y > 0);
		Assert.Equal (1f, PlayerPrefs.GetFloat ("boost"));
	}

	[Fact]
	public void RideHudCountsCoinsAndFuel ()
	{
		SETUI hud = Add<SETUI> ();
		hud.Coins = Label ();
		hud.fuel = Label ();
		hud.boost = Label ();
		hud.fuelbar = Add<Scrollbar> ();
		hud.boostbar = Add<Scrollbar> ();
		GameObject bike = Box ("Bike", Vector3.zero, body: true);
		bike.AddComponent<GetCoins> ();
		// Ten units from the bike, so a trigger coin placed there reaches only the counter.
		NewBehaviourScript counter = Box ("Counter", new Vector3 (10, 0, 0), body: true).AddComponent<NewBehaviourScript> ();
		counter.Tdist = Label ();
		counter.FVal = Label ();
		counter.Cdist = Label ();
		// Starts at 4 so the trigger coin can be seen to add one.
		counter.Cdist.text = "4";
		PlayerPrefs.SetInt ("coin", 7);
		// In 5.1 seconds fuel drains from 10 to 9, with the bar at 0.9.
		Engine.Run (5.1f);
		Assert.Equal ("9", hud.fuel.text);
		Assert.Equal (0.9f, hud.fuelbar.size);
		Assert.Equal ("0", hud.Coins.text);
		Assert.Equal ("9", counter.FVal.text);

		// A solid coin at the bike, a trigger coin at the counter and a fuel can at the bike. Two
		// frames pass before reading.
		Box ("Coin", Vector3.zero, "coin");
		Box ("Coin", new Vector3 (10, 0, 0), "coin", true);
		Box ("Fuel", Vector3.zero, "fuel");
		Engine.Frame ();
		Engine.Frame ();
		Assert.Equal ("1", hud.Coins.text);
		Assert.Equal ("10", hud.fuel.text);
		Assert.Equal ("5", counter.Cdist.text);
		// Fuel that is picked up is removed, and fuel stays at 10 when another can is touched.
		Assert.Empty (GameObject.FindGameObjectsWithTag ("fuel"));
		Box ("Fuel", Vector3.zero, "fuel");
		Engine.Frame ();
		Assert.Equal (10, PlayerPrefs.GetInt ("fuel"));
	}

	[Fact]
	public void AFullLaneGetsNoMoreCars ()
	{
		// The fixed seed keeps the lane and point choices the same on each run.
		Random.InitState (3);
		ScriptObjectMonsterSpawner spawner = Add<ScriptObjectMonsterSpawner> ();
		GameObject car = Prefab ("Car", "car");
		car.AddComponent<EnemyCarSpeed> ();
		spawner.monster = new[] { car };
		spawner.spawnPoints = new[] { Make ("Point 0"), Make ("Point 1"), Make ("Point 2"), Make ("Point 3") };
		spawner.Lanes = new[] { Make ("Lane 0"), Make ("Lane 1") };
		// One car per lane: after six seconds at a 0.5 spawn rate, each lane holds one car and two
		// cars exist in all.
		spawner.carlimit = 1;
		spawner.spawnRate = 0.5f;
		Engine.Run (6);
		Assert.Equal (1, spawner.Lanes [0].transform.childCount);
		Assert.Equal (1, spawner.Lanes [1].transform.childCount);
		Assert.Equal (2, GameObject.FindGameObjectsWithTag ("car").Length);
	}

	[Fact]
	public void FuelAndCoinSpawnersDropThreeAtASpawnPoint ()
	{
		Make ("Spawn").tag = "Spawnpoint";
		ScriptFuelSpawner fuel = Add<ScriptFuelSpawner> ();
		fuel.monster = Prefab ("Fuel", "fuel");
		// Spawn rate 10 for both spawners. By 0.3 seconds two fuel cans exist, and by 1.3 seconds
		// there are three of each.
		fuel.spawnRate = 10;
		ScriptObjectCoinsSpawner coins = Add<ScriptObjectCoinsSpawner> ();
		coins.monster = Prefab ("Coin", "coin");
		coins.spawnRate = 10;
		Engine.Run (0.3f);
		Assert.Equal (2, GameObject.FindGameObjectsWithTag ("fuel").Length);
		Engine.Run (1);
		Assert.Equal (3, GameObject.FindGameObjectsWithTag ("fuel").Length);
		Assert.Equal (3, GameObject.FindGameObjectsWithTag ("coin").Length);
	}

	[Fact]
	public void TrafficStartsAfterASecondAndReactsToBotsAndThePlayer ()
	{
		GameObject car = Box ("Car", Vector3.zero, "car", body: true);
		EnemyCarSpeed speed = car.AddComponent<EnemyCarSpeed> ();
		speed.speed = 10;
		// Disabled at first; Changeparent turns it on after about a second. At 0.9 seconds the car
		// has not moved, and by 2.1 it has covered about 10.
		speed.enabled = false;
		car.AddComponent<Changeparent> ();
		Engine.Run (0.9f);
		Assert.Equal (0f, car.transform.position.z);
		Engine.Run (1.2f);
		Assert.InRange (car.transform.position.z, 9f, 11f);
		// BoostSpeed doubles the speed from 10 to 20.
		speed.BoostSpeed ();
		Assert.Equal (20f, speed.speed);

		GameObject bots = Make ("Bots");
		// A bot inside the Bots parent, overlapping the car, sets the car's body moving at that
		// speed.
		GameObject bot = Box ("Bot", car.transform.position, "Bot");
		bot.transform.parent = bots.transform;
		Engine.Frame ();
		Assert.Equal (20f, car.GetComponent<Rigidbody> ().velocity.z);

		GameObject player = Make ("Player");
		player.tag = "playersbike";
		player.transform.position = new Vector3 (0, 0, 100);
		// With the player at z 100, Bots ends at the pusher's x of 7 and at z 50, which is 50
		// behind the player.
		GameObject pusher = Box ("Pusher", new Vector3 (7, 0, 300), body: true);
		pusher.AddComponent<PushBot> ();
		bot.transform.position = pusher.transform.position;
		RunFromPlayer runner = Add<RunFromPlayer> ();
		// Starting 20 behind the player, the runner moves about 10 forward in a second.
		runner.transform.position = new Vector3 (0, 0, 80);
		Engine.Frame ();
		Assert.Equal (new Vector3 (7, 0, 50).ToString (), bots.transform.position.ToString ());
		Engine.Run (1);
		Assert.InRange (runner.transform.position.z, 89f, 91f);

		// A destroycars body placed on the car removes every car.
		GameObject wall = Box ("Wall", car.transform.position, body: true);
		wall.AddComponent<destroycars> ();
		Engine.Frame ();
		Assert.Empty (GameObject.FindGameObjectsWithTag ("car"));
	}

	[Fact]
	public void FrontAssetSeesACarBelow ()
	{
		Box ("Truck", new Vector3 (0, -20, 0), "car");
		Add<GetFrontAsset> ();
		// Console.Error is captured for one frame and then put back, so the logged name of the car
		// 20 units below can be read.
		StringWriter log = new StringWriter ();
		TextWriter before = System.Console.Error;
		System.Console.SetError (log);
		Engine.Frame ();
		System.Console.SetError (before);
		Assert.Contains ("Truck", log.ToString ());
	}

	[Fact]
	public void AttackKicksABotAndTheButtonWaits ()
	{
		GameObject bike = Make ("Bike");
		bike.AddComponent<Animator> ();
		Attack bikeAttack = bike.AddComponent<Attack> ();
		bikeAttack.Bike = bike;
		Attack press = Make ("AttackButton").AddComponent<Attack> ();
		press.Bike = bike;
		bikeAttack.btn = press.gameObject.AddComponent<Button> ();
		GameObject bots = Make ("Bots");
		// The bot starts where its Bots parent is, at x 5.
		bots.transform.position = new Vector3 (5, 3, 0);
		GameObject bot = Box ("Bot", new Vector3 (5, 3, 0), "Bot", body: true);
		bot.transform.parent = bots.transform;
		bot.AddComponent<Animator> ();
		bot.AddComponent<Animate> ();
		Engine.Frame ();
		// The press disables the bike's button and saves BOT as 0.9. Within half a second Bots is
		// pushed to x ≥ 7, and the button comes back by 2.1 seconds.
		press.AttackNow ();
		Assert.False (bikeAttack.btn.interactable);
		Assert.Equal (0.9f, PlayerPrefs.GetFloat ("BOT"), 3);
		Engine.Run (0.5f);
		Assert.True (bots.transform.position.x >= 7);
		Engine.Run (1.6f);
		Assert.True (bikeAttack.btn.interactable);
	}

	[Fact]
	public void JumpTurnsTheBikeWithTheHorizontalAxis ()
	{
		GameObject bike = Make ("Bike");
		Rigidbody body = bike.AddComponent<Rigidbody> ();
		bike.AddComponent<Jump> ();
		// Full right input gives a negative spin about z within half a second.
		Input.SetAxis ("Horizontal", 1);
		Engine.Run (0.5f);
		Assert.True (body.angularVelocity.z < 0);
	}
}
