// The start: does the engine's part for one short session. It builds each scene from the game's own
// classes through the engine stand-in, runs frames, presses buttons by calling the methods their
// OnClick names, and prints what the screens' Texts show.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Walks one returning player through four scenes in a fixed order: menu, hangar, race and results.
/// Each scene is built under a single root object, its components are wired by field assignment,
/// then frames are run and the screen texts are printed. The static scene root is shared by every
/// helper. PlayerPrefs is the only thing that carries values from one scene to the next, so each
/// scene sees what the scenes before it saved.
/// </summary>
static class Program
{
	/// <summary>
	/// Root of the current scene. Make parents every new object to it, so each scene's objects hang
	/// under one object that the next Load destroys.
	/// </summary>
	static GameObject scene;

	/// <summary>
	/// Load must run first; until then scene is null and scene.transform throws a
	/// NullReferenceException.
	/// </summary>
	static GameObject Make (string name)
	{
		GameObject made = new GameObject (name);
		made.transform.parent = scene.transform;
		return made;
	}

	static Text Label (string name)
	{
		return Make (name).AddComponent<Text> ();
	}

	/// <summary>
	/// Names run "Item 0" to "Item count−1", so Makes (5) gives Item 0 to Item 4. A count of zero
	/// yields an empty array, and a negative count throws OverflowException.
	/// </summary>
	static GameObject[] Makes (int count)
	{
		GameObject[] made = new GameObject[count];
		for (int i = 0; i < count; i++)
			made [i] = Make ("Item " + i);
		return made;
	}

	/// <summary>
	/// On the first call scene is null, so only the frame runs. Later calls destroy the old root
	/// and run one frame before the new root exists.
	/// </summary>
	static void Load (string name)
	{
		if (scene != null)
			UnityEngine.Object.Destroy (scene);
		Engine.Frame ();
		scene = new GameObject (name);
		Console.WriteLine ("== " + name);
	}

	static void Main ()
	{
		// A returning player.
		PlayerPrefs.SetInt ("MainCoins", 500);
		// These are saved before the first Load, so the menu's first frame already finds a
		// returning player's values.
		PlayerPrefs.SetInt ("FinalLevel", 3);
		PlayerPrefs.SetInt ("LastScore_pref", 1200);

		Load ("MainMenu");
		FrameHandler frame = Make ("Frame").AddComponent<FrameHandler> ();
		frame.cointxt = Label ("Coins");
		frame.leveltxt = Label ("Level");
		frame.scoretxt = Label ("Score");
		DailyBonusTimer bonus = Make ("DailyBonus").AddComponent<DailyBonusTimer> ();
		bonus.RewardBtn = Makes (5);
		bonus.timeremians = Label ("TimeRemaining");
		// Every field is assigned after AddComponent and before this frame, so code running in the
		// frame sees them filled.
		Engine.Frame ();
		Console.WriteLine ("Coins " + frame.cointxt.text + ", level " + frame.leveltxt.text + ", last score " + frame.scoretxt.text);
		bonus.GetReward1 ();
		Engine.Run (1.1f);
		Console.WriteLine ("Day 1 bonus claimed: coins " + PlayerPrefs.GetInt ("MainCoins") + "; " + bonus.timeremians.text);

		Load ("PlaneHangerScreen");
		Plane_Handler garage = Make ("Garage").AddComponent<Plane_Handler> ();
		// Bike1 is already bought and selected. Bike2 is the only unbought bike, priced at value
		// 300 against the 500 saved coins.
		garage.bikedetails = new List<Plane_Detail> {
			new Plane_Detail { Name = "Bike1", BikeName = "Bike1", Armour = 2, MainGun = 2, SideGuns = 2, Armour_lmt = 6, MainGun_lmt = 6, SideGuns_lmt = 6, buy = true, Selected = true },
			new Plane_Detail { Name = "Bike2", BikeName = "Bike2", Armour = 3, MainGun = 3, SideGuns = 3, Armour_lmt = 9, MainGun_lmt = 9, SideGuns_lmt = 9, value = 300 }
		};
		// The card object carries Bike2's name, and OBJ points it at the garage holding
		// bikedetails.
		BikeDetailContainer card = Make ("Bike2").AddComponent<BikeDetailContainer> ();
		card.OBJ = garage.gameObject;
		card.Buy_Select = Makes (3);
		card.BikeTxt = Label ("BikeName");
		card.MainGuntxt = Label ("MainGun");
		card.SideGuntxt = Label ("SideGun");
		card.Armortxt = Label ("Armour");
		card.buyvalue = Label ("Price");
		card.coinval = Label ("CardCoins");
		card.Armorbar = Make ("ArmourBar").AddComponent<Scrollbar> ();
		card.MGbar = Make ("MainGunBar").AddComponent<Scrollbar> ();
		card.SGbar = Make ("SideGunBar").AddComponent<Scrollbar> ();
		card.Armorbar_lmt = Make ("ArmourLimit").AddComponent<Scrollbar> ();
		card.MGbar_lmt = Make ("MainGunLimit").AddComponent<Scrollbar> ();
		card.SGbar_lmt = Make ("SideGunLimit").AddComponent<Scrollbar> ();
		Buy_Handler buy = Make ("BuyHandler").AddComponent<Buy_Handler> ();
		buy.Te = Label ("NotEnoughCoins");
		buy.tutorial = Make ("Tutorial");
		Engine.Frame ();
		Console.WriteLine (card.BikeTxt.text + " for " + card.buyvalue.text + " coins");
		buy.Buy_This_Ship ();
		Console.WriteLine ("Bought: coins " + card.coinval.text + ", CanPlay " + PlayerPrefs.GetString ("CanPlay") + ", BikeName " + PlayerPrefs.GetString ("BikeName"));
		card.ArmomrUP ();
		Console.WriteLine ("Armour upgraded to " + garage.starsGet ("Bike2") [0].Armour);

		Load ("RaceScreen");
		GameObject player = Make ("Player");
		player.AddComponent<Collider> ();
		player.AddComponent<Rigidbody> ();
		CollectiblesCS pickups = player.AddComponent<CollectiblesCS> ();
		pickups.scoreText = Label ("Distance");
		pickups.CoinVal = Label ("RunCoins");
		pickups.HeartCol = Make ("HeartCollider");
		pickups.SpeedCollider = Make ("SpeedCollider");
		pickups.Heartparts = Make ("HeartParticles");
		pickups.magparts = Make ("MagnetParticles");
		pickups.Speedparts = Make ("SpeedParticles");
		pickups.CoinsSound = player.AddComponent<AudioSource> ();
		MoveTrackc track = Make ("Track").AddComponent<MoveTrackc> ();
		track.speed = 10;
		// Coins sit on the track at z 5, 10 and 15. The third is tagged Coin5 and the others
		// Coin1, and all use trigger colliders.
		for (int i = 1; i <= 3; i++) {
			GameObject coin = Make ("Coin " + i);
			coin.tag = i == 3 ? "Coin5" : "Coin1";
			coin.AddComponent<Collider> ().isTrigger = true;
			coin.transform.position = new Vector3 (0, 0, 5 * i);
			coin.transform.parent = track.transform;
		}
		Make ("Kill_Score").AddComponent<KillScore> ();
		// The enemy at x 20 lines up with the bullet made below, which also sits at x 20.
		GameObject enemy = Make ("Enemy");
		enemy.tag = "Enemy";
		enemy.transform.position = new Vector3 (20, 0, 0);
		enemy.AddComponent<Collider> ();
		ApplyDam health = enemy.AddComponent<ApplyDam> ();
		health.EnemyHealth = 10;
		health.Healthbar = Make ("EnemyHealthBar");
		health.heathvalue = Make ("EnemyHealthFill").AddComponent<Image> ();
		health.parts = Make ("Sparks");
		health.Collectibles = new[] { Make ("Loot") };
		Engine.Prefab (health.parts);
		Engine.Prefab (health.Collectibles [0]);
		GameObject bullet = Make ("Bullet");
		// The bullet starts 5 units short of the enemy and moves at 10 per second along z, so it
		// reaches z 0 after 0.5 s of the 2 s run.
		bullet.transform.position = new Vector3 (20, 0, -5);
		bullet.AddComponent<Collider> ().isTrigger = true;
		bullet.AddComponent<Rigidbody> ().velocity = new Vector3 (0, 0, 10);
		// This text is "10", the same as the enemy's health of 10 set above.
		bullet.AddComponent<GUIText> ().text = "10";
		bullet.AddComponent<ApplyDamagetoEnemy> ();
		Engine.Run (2f);
		Console.WriteLine ("HUD: distance " + pickups.scoreText.text + ", coins " + pickups.CoinVal.text + ", kill score " + PlayerPrefs.GetInt ("FileKillScore"));

		// The run ends in slow motion, and the results screen reads what it saved.
		Time.timeScale = 0.1f;
		// timeScale is changed before this load and never restored, so the results scene runs at
		// 0.1.
		Load ("Results");
		FinalRe results = Make ("Results").AddComponent<FinalRe> ();
		results.Dist_Text = Label ("Distance");
		results.Coins_Text = Label ("Coins");
		results.LastScr_Text = Label ("LastScore");
		results.TotalScr_Text = Label ("TotalScore");
		results.LevelUp_Text = Label ("Level");
		results.KillScore = Label ("KillScore");
		results.Congrtz = Label ("BestScore");
		results.ScrlBar = Make ("LevelBar").AddComponent<Scrollbar> ();
		results.FacebookShareScreen = Make ("ShareScreen");
		// The share screen starts inactive and is only read after the results frame.
		results.FacebookShareScreen.SetActive (false);
		Engine.Frame ();
		Console.WriteLine ("Results: distance " + results.Dist_Text.text + ", coins " + results.Coins_Text.text + ", kill score " + results.KillScore.text
			+ ", total " + results.TotalScr_Text.text + ", level " + results.LevelUp_Text.text + ", best " + results.Congrtz.text);
		// This is read after the results frame, so it shows whatever that scene saved on top of
		// the race.
		Console.WriteLine ("Coins saved: " + PlayerPrefs.GetInt ("MainCoins"));
	}
}
