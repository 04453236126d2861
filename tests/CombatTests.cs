using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CombatTests : GameTest
{
	/// <summary>
	/// The speed of 1, health of 10 and switched-off ChangeThisParent set here are the baselines
	/// that the spawner tests compare against.
	/// </summary>
	static GameObject Enemy (string tag)
	{
		GameObject enemy = Prefab ("Enemy", tag);
		enemy.AddComponent<EnemyMove> ().speed = 1;
		ApplyDam health = enemy.AddComponent<ApplyDam> ();
		health.EnemyHealth = 10;
		enemy.AddComponent<ChangeThisParent> ().enabled = false;
		return enemy;
	}

	/// <summary>
	/// The level is stored under FinalLevel before the spawner is added, so it is already set
	/// whenever the spawner reads it; ten Enemy prefabs, one Enemy6 fire prefab and three extra
	/// fire prefabs feed one spawn point.
	/// </summary>
	static BScriptObjectMonsterSpawner Spawner (int level)
	{
		PlayerPrefs.SetInt ("FinalLevel", level);
		BScriptObjectMonsterSpawner spawner = Add<BScriptObjectMonsterSpawner> ();
		spawner.monster = new GameObject[10];
		for (int i = 0; i < 10; i++)
			spawner.monster [i] = Enemy ("Enemy");
		spawner.FireEnemy = new[] { Enemy ("Enemy6") };
		spawner.AdditionFireEnemy = new[] { Enemy ("Enemy6"), Enemy ("Enemy6"), Enemy ("Enemy6") };
		spawner.spawnPoints = new[] { Make ("Point") };
		spawner.spawnRate = 10;
		spawner.enemyLevl = 1;
		return spawner;
	}

	[Fact]
	public void SpawnedEnemyGetsTheLevelsSpeedAndMovesTowardThePlayer ()
	{
		Spawner (1);
		Engine.Run (5.5f);
		GameObject[] enemies = GameObject.FindGameObjectsWithTag ("Enemy");
		Assert.Single (enemies);
		// The spawned copy's speed goes from the prefab's 1 to 1.003 at level 1; the third
		// argument compares to five decimal places.
		Assert.Equal (1.003f, enemies [0].GetComponent<EnemyMove> ().speed, 5);
		Assert.InRange (enemies [0].transform.position.z, -0.6f, -0.4f);
		Assert.Equal (10, enemies [0].GetComponent<ApplyDam> ().EnemyHealth);
	}

	[Fact]
	public void HigherLevelsAddFireEnemiesDamageAndAFireSpawnOnSchedule ()
	{
		BScriptObjectMonsterSpawner spawner = Spawner (12);
		spawner.spawnRate = 1;
		Engine.Run (5.5f);
		// At level 12 the three extra fire prefabs join the one already set: 1 + 3 = 4.
		Assert.Equal (4, spawner.FireEnemy.Length);
		GameObject enemy = GameObject.FindGameObjectWithTag ("Enemy");
		// The prefab's health of 10 is expected doubled to 20 at this level.
		Assert.Equal (20, enemy.GetComponent<ApplyDam> ().EnemyHealth);
		Assert.True (enemy.GetComponent<ChangeThisParent> ().enabled);
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Enemy6"));
		// No fire enemy exists by 5.5 s; one exists by 62.5 s.
		Engine.Run (57);
		Assert.Single (GameObject.FindGameObjectsWithTag ("Enemy6"));
		// The spawn point has no parent, so the ChangeThisParent switched on at this level is
		// expected to leave the enemy at the top of the hierarchy.
		Assert.Null (enemy.transform.parent);
	}

	[Fact]
	public void SideGunsFireAPairPerTouchEveryFifteenHundredths ()
	{
		PlayerPrefs.SetString ("BikeName", "Bike2");
		PlayerPrefs.SetInt ("SideGunLevelInt", 1);
		ShootSideGuns guns = Add<ShootSideGuns> ();
		guns.sideGuns = new[] { Make ("Left").transform, Make ("Right").transform };
		guns.Bullet = new[] { Prefab ("Weak", "Weak"), Prefab ("Bullet", "Bullet") };
		guns.Bullet [0].AddComponent<Rigidbody> ();
		guns.Bullet [1].AddComponent<Rigidbody> ();
		// One frame before any touch, so the gun is in the scene without firing.
		Engine.Frame ();
		Input.touches = new[] { new Touch () };
		Engine.Frame ();
		GameObject[] pair = GameObject.FindGameObjectsWithTag ("Bullet");
		Assert.Equal (2, pair.Length);
		// One bullet of the pair flies right and the other left.
		Assert.True (pair [0].rigidbody.velocity.x > 0 && pair [1].rigidbody.velocity.x < 0);
		Engine.Run (0.1f);
		// Nothing new by 0.1 s and a second pair by 0.2 s: one pair per 0.15 s.
		Assert.Equal (2, GameObject.FindGameObjectsWithTag ("Bullet").Length);
		Engine.Run (0.1f);
		Assert.Equal (4, GameObject.FindGameObjectsWithTag ("Bullet").Length);

		// Level 12 is capped at 10 before the index is worked out: Bike2 fires Bullet[10].
		PlayerPrefs.SetInt ("SideGunLevelInt", 12);
		ShootSideGuns top = Add<ShootSideGuns> ();
		top.sideGuns = guns.sideGuns;
		// Thirteen slots so that index 10 exists; every other slot holds the Bullet prefab, so
		// only a pick of index 10 makes Capped shots.
		top.Bullet = new GameObject[13];
		System.Array.Fill (top.Bullet, guns.Bullet [1]);
		top.Bullet [10] = Prefab ("Capped", "Capped");
		top.Bullet [10].AddComponent<Rigidbody> ();
		// The touch set earlier is still held, so this gun fires a pair at once; the first gun
		// keeps firing too, but its shots carry the Bullet tag and are not counted.
		Engine.Run (0.05f);
		Assert.Equal (2, GameObject.FindGameObjectsWithTag ("Capped").Length);

		// Bike1 below level 2 fires the first bullet.
		PlayerPrefs.SetString ("BikeName", "Bike1");
		PlayerPrefs.SetInt ("SideGunLevelInt", 0);
		ShootSideGuns first = Add<ShootSideGuns> ();
		first.sideGuns = guns.sideGuns;
		// It shares the first gun's two prefabs, so a pick of index 0 gives the Weak tag, which
		// the first gun never fires.
		first.Bullet = guns.Bullet;
		Engine.Run (0.05f);
		Assert.Equal (2, GameObject.FindGameObjectsWithTag ("Weak").Length);
	}

	static GameObject Bullet (GameObject target, string damage)
	{
		// Made at the target's position; its GUIText carries the damage as a string.
		GameObject bullet = Box ("Bullet", target.transform.position, "Bullet", true, true);
		bullet.AddComponent<GUIText> ().text = damage;
		bullet.AddComponent<ApplyDamagetoEnemy> ();
		return bullet;
	}

	[Fact]
	public void BulletsWoundThenKillAnEnemyAndTheKillScoreRises ()
	{
		Add<KillScore> ("Kill_Score");
		PlayerPrefs.SetInt ("FileKillScore", 300);
		GameObject enemy = Box ("Enemy", new Vector3 (5, 0, 0), "Enemy");
		ApplyDam health = enemy.AddComponent<ApplyDam> ();
		health.EnemyHealth = 100;
		health.Healthbar = Hidden (1) [0];
		health.heathvalue = Add<Image> ();
		health.parts = Prefab ("Sparks", "Sparks");
		health.Collectibles = new[] { Prefab ("Loot", "Coin5") };
		Engine.Frame ();
		// The stored 300 is expected cleared to 0 after one frame, before any kill.
		Assert.Equal (0, PlayerPrefs.GetInt ("FileKillScore"));
		Bullet (enemy, "40");
		Engine.Frame ();
		// 40 of 100 health gone leaves a fill of 60 / 100 = 0.6, and the bullet that hit is
		// removed.
		Assert.Equal (0.6f, health.heathvalue.fillAmount);
		Assert.True (health.Healthbar.activeSelf);
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Bullet"));
		Bullet (enemy, "20");
		Engine.Frame ();
		// A further 20 leaves 40 / 100 = 0.4.
		Assert.Equal (0.4f, health.heathvalue.fillAmount);

		// This 40 brings the damage to 100 in all, the enemy's whole health.
		Bullet (enemy, "40");
		Engine.Frame ();
		// The kill score rises from 0 to 50 and AC_Kill to 1; the enemy is gone, leaving one Coin5
		// and one spark effect.
		Assert.Equal (50, PlayerPrefs.GetInt ("FileKillScore"));
		Assert.Equal (1, PlayerPrefs.GetInt ("AC_Kill"));
		Assert.Null (GameObject.Find ("Enemy"));
		Assert.Single (GameObject.FindGameObjectsWithTag ("Coin5"));
		Assert.Single (GameObject.FindGameObjectsWithTag ("Sparks"));
	}

	[Fact]
	public void BossLosesHealthAgainstItsMaximumAndLeavesCoins ()
	{
		GameObject boss = Box ("Boss", Vector3.zero, "Boss");
		ApplyDamBoss health = boss.AddComponent<ApplyDamBoss> ();
		health.EnemyHealth = health.maxhealth = 1000;
		health.healthbar = Add<Image> ();
		health.parts = Prefab ("Sparks", "Sparks");
		health.CoinPrefab = Hidden (1) [0];
		Bullet (boss, "250");
		Engine.Frame ();
		// 250 of a maximum of 1000 leaves 750 / 1000 = 0.75.
		Assert.Equal (0.75f, health.healthbar.fillAmount);
		Bullet (boss, "750");
		Engine.Frame ();
		// The 750 that follows empties the health; the coin object, hidden before, is shown rather
		// than copied.
		Assert.True (health.CoinPrefab.activeSelf);
		Assert.Null (GameObject.Find ("Boss"));
		Assert.Single (GameObject.FindGameObjectsWithTag ("Sparks"));
	}

	[Fact]
	public void DestroyEnemyCountsEveryHitAndDropsAMagnet ()
	{
		GameObject enemy = Box ("Enemy", Vector3.zero, "Enemy");
		DestroyEnemy health = enemy.AddComponent<DestroyEnemy> ();
		// These bullets carry no damage text: the first hit takes health 1 to 0 and shows the bar;
		// by the second the enemy is gone and a magnet has dropped.
		health.EnemyHealth = 1;
		health.EnemyHealthBar = Hidden (1) [0];
		health.Magnet = new[] { Prefab ("Magnet", "Magnet") };
		Box ("Bullet", Vector3.zero, "Bullet", true, true);
		Engine.Frame ();
		Assert.True (health.EnemyHealthBar.activeSelf);
		Assert.Equal (0, health.EnemyHealth);
		Box ("Bullet", Vector3.zero, "Bullet", true, true);
		Engine.Frame ();
		Assert.Single (GameObject.FindGameObjectsWithTag ("Magnet"));
		Assert.Null (GameObject.Find ("Enemy"));
		Assert.Equal ("Yes", PlayerPrefs.GetString ("EnemyYesNo"));
	}

	[Fact]
	public void DestroyEnemiesClearsTheWayAndCountsMissilesAndFiringEnemies ()
	{
		Box ("Sweeper", Vector3.zero, trigger: true, body: true).AddComponent<DestroyEnemies> ();
		Box ("Missile", Vector3.zero, "Enemy5");
		Box ("Shooter", Vector3.zero, "Enemy6");
		Box ("Coin", Vector3.zero, "Coin1");
		Engine.Frame ();
		Engine.Frame ();
		// Each counter is 1: MisslesAvoided for the Enemy5 and bulletenemy for the Enemy6.
		Assert.Equal (1, PlayerPrefs.GetInt ("MisslesAvoided"));
		Assert.Equal (1, PlayerPrefs.GetInt ("bulletenemy"));
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Coin1"));
		Assert.Empty (GameObject.FindGameObjectsWithTag ("Enemy5"));
	}

	[Fact]
	public void EnemiesFireBurstsOfSixLaterInTheHarderScenes ()
	{
		EnemyFire early = Add<EnemyFire> ();
		early.MainGun = Make ("Gun");
		early.newBullet = Prefab ("Shot", "EnemyBullet");
		early.newBullet.AddComponent<Rigidbody> ();
		// The first shot comes by 1.05 s and flies toward -z; by 1.65 s a burst of six has been
		// fired.
		Engine.Run (1.05f);
		GameObject[] shots = GameObject.FindGameObjectsWithTag ("EnemyBullet");
		Assert.Single (shots);
		Assert.True (shots [0].rigidbody.velocity.z < 0);
		Engine.Run (0.6f);
		Assert.Equal (6, GameObject.FindGameObjectsWithTag ("EnemyBullet").Length);

		Engine.Reset ();
		// Scene 4 is expected to hold the first shot back until between 4.9 s and 5.1 s.
		Application.loadedLevel = 4;
		EnemyFire late = Add<EnemyFire> ();
		late.MainGun = Make ("Gun");
		late.newBullet = Prefab ("Shot", "EnemyBullet");
		late.newBullet.AddComponent<Rigidbody> ();
		Engine.Run (4.9f);
		Assert.Empty (GameObject.FindGameObjectsWithTag ("EnemyBullet"));
		Engine.Run (0.2f);
		Assert.Single (GameObject.FindGameObjectsWithTag ("EnemyBullet"));

		// A switched-off gun that touches an "ActiveFire" collider is switched on, then fires.
		Engine.Reset ();
		// The gun object sits at the same spot as the ActiveFire box so the two overlap.
		GameObject gun = Box ("Enemy gun", Vector3.zero, body: true);
		EnemyFire dormant = gun.AddComponent<EnemyFire> ();
		dormant.enabled = false;
		dormant.MainGun = Make ("Gun", gun);
		dormant.newBullet = Prefab ("Shot", "EnemyBullet");
		dormant.newBullet.AddComponent<Rigidbody> ();
		Box ("Switch", Vector3.zero, "ActiveFire");
		Engine.Frame ();
		Assert.True (dormant.enabled);
		Engine.Run (1.05f);
		Assert.Single (GameObject.FindGameObjectsWithTag ("EnemyBullet"));
	}

	[Fact]
	public void ObstacleComesAfterItsWarnings ()
	{
		// The maker hangs under Track, itself under World, and has four hidden warning marks.
		GameObject track = Make ("Track", Make ("World"));
		Make_Obstacals maker = Add<Make_Obstacals> ("Maker", track);
		maker.obs = new[] { Prefab ("Rock", "Obstacle") };
		maker.Mark = Hidden (4);
		maker.Spawner = Make ("Spawner").transform;
		maker.FirstTimer = 1;
		maker.EndTimer = 100;
		// With FirstTimer 1, by 5.5 s the spawner is hidden and the first warning shown.
		Engine.Run (5.5f);
		Assert.False (maker.Spawner.gameObject.activeSelf);
		Assert.True (maker.Mark [0].activeSelf);
		// By 10.5 s the rock is a child of the maker and the third warning is hidden again.
		Engine.Run (5);
		GameObject rock = GameObject.FindGameObjectWithTag ("Obstacle");
		Assert.Same (maker.transform, rock.transform.parent);
		Assert.False (maker.Mark [2].activeSelf);
		// By 14.5 s the spawner is shown again.
		Engine.Run (4);
		Assert.True (maker.Spawner.gameObject.activeSelf);
	}

	[Fact]
	public void BossRewardRainsTwelveCoinsThenShowsTheResultAndLevelsUp ()
	{
		PlayerPrefs.SetInt ("FinalLevel", 5);
		Inistantiatecoins reward = Add<Inistantiatecoins> ();
		reward.Collectibles = new GameObject[10];
		for (int i = 0; i < 10; i++)
			reward.Collectibles [i] = Prefab ("Coin", "Coin1");
		reward.FinalResult = Hidden (1) [0];
		// Twelve Coin1 coins within 3 s from ten prefabs means some prefabs are used more than
		// once.
		Engine.Run (3);
		Assert.Equal (12, GameObject.FindGameObjectsWithTag ("Coin1").Length);
		Engine.Run (1.8f);
		Assert.False (reward.FinalResult.activeSelf);
		// The result panel appears between 4.8 s and 5 s, and FinalLevel goes from 5 to 6.
		Engine.Run (0.2f);
		Assert.True (reward.FinalResult.activeSelf);
		Assert.Equal (6, PlayerPrefs.GetInt ("FinalLevel"));

		// The player and both coins share a spot at x 50; collecting 10 + 5 gives 15 in the label
		// and in Coin_Val.
		BossCollectibles coins = Box ("Player", new Vector3 (50, 0, 0), body: true).AddComponent<BossCollectibles> ();
		coins.CoinVal = Label ();
		coins.CoinsSound = coins.gameObject.AddComponent<AudioSource> ();
		Box ("Coin", new Vector3 (50, 0, 0), "Coin10", true);
		Box ("Coin", new Vector3 (50, 0, 0), "Coin5", true);
		Engine.Frame ();
		Assert.Equal ("15", coins.CoinVal.text);
		Assert.Equal (15, PlayerPrefs.GetInt ("Coin_Val"));
	}

	[Fact]
	public void ReparentingAndLifetimes ()
	{
		GameObject point = Make ("Point", Make ("Lane"));
		// Both scripts sit under Point, which sits under Lane; only the one tagged Enemy6 is
		// expected to stay under Point.
		ChangeThisParent enemy = Add<ChangeThisParent> ("Enemy", point);
		ChangeThisParent shooter = Add<ChangeThisParent> ("Shooter", point);
		shooter.gameObject.tag = "Enemy6";
		Add<AutodestroyBullets> ("Bullet").time = 2;
		Add<AutoDestroyEnemy> ("Wreck");
		Engine.Run (5.1f);
		// By 5.1 s the plain enemy has moved up to Lane while the shooter stays; the bullet with a
		// lifetime of 2 is gone, and the wreck lasts past 5.1 s but not 7.1 s.
		Assert.Same (point.transform.parent, enemy.transform.parent);
		Assert.Same (point.transform, shooter.transform.parent);
		Assert.Null (GameObject.Find ("Bullet"));
		Assert.NotNull (GameObject.Find ("Wreck"));
		Engine.Run (2);
		Assert.Null (GameObject.Find ("Wreck"));
	}
}
