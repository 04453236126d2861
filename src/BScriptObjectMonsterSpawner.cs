/*
 * Spawns enemy prefabs at random spawn points on a timer, with difficulty scaled by a level number
 * saved in PlayerPrefs. Start reads that level, grows the fire-enemy pool for higher levels, and
 * sets up repeating calls. One call shortens the spawn delay, one raises the tier enemyLevl, one
 * flags the next spawn as a fire enemy, and a fast poll starts the SpawnMonster coroutine whenever
 * no run holds the spawning flag. SpawnMonster instantiates a prefab under the chosen point and
 * tunes its speed, damage and parenting component from the level and tier, then holds the flag for
 * spawnRate seconds. LateUpdate advances a frame-counted timer that narrows and later widens
 * monsterlength, the range of regular prefabs that can be picked.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System;

/// <summary>
/// SpawnMonster reaches the components of each spawned prefab directly. Every prefab in monster and
/// FireEnemy therefore needs EnemyMove, plus ApplyDam from level 11 and ChangeThisParent from level
/// 12 where those branches use it.
/// </summary>
public class BScriptObjectMonsterSpawner : MonoBehaviour {

    /// <summary>
    /// Regular enemy prefabs. SpawnMonster picks an index from 0 up to monsterlength exclusive, so
    /// this array must hold at least monsterlength entries (10 at start) while that bound is in
    /// force.
    /// </summary>
    public GameObject[] monster;
    /// <summary>
    /// Candidate spawn locations, each holding its spawned enemies as children. The array must not
    /// be empty, because Random.Range(0, 0) returns 0 and index 0 of an empty array throws.
    /// </summary>
    public GameObject[] spawnPoints;
    GameObject currentPoint;
    public GameObject obstcl;
    GameObject spawned;
    int index;
    /// <summary>
    /// Advanced by 0.01 per LateUpdate call, so it counts frames rather than seconds: 6000 frames
    /// bring it to about 60, at any frame rate.
    /// </summary>
    public float timer = 0f;
    /// <summary>
    /// Seconds each SpawnMonster run waits before the next run may start; IncreaseSpeed lowers it
    /// over time.
    /// </summary>
    public float spawnRate;
    /// <summary>
    /// A point whose child count is already at or above this value is skipped for that attempt.
    /// </summary>
    public int spawnAmount = 5; //limit
    public int health;
    /// <summary>
    /// True from the start of a SpawnMonster run until its wait ends, so only one run is active at
    /// a time.
    /// </summary>
    private bool spawning = false;
    /// <summary>
    /// Static, so it is shared by every instance of this class; it counts SpawnMonster runs,
    /// including ones where nothing was spawned.
    /// </summary>
    private static int numclone = 0;
    /// <summary>
    /// Tier 1 to 3 read by SpawnMonster. A value of 0, the default, matches no tier, so spawns get
    /// no speed change and do not widen monsterlength.
    /// </summary>
    public int enemyLevl;
    /// <summary>
    /// The timer rounded up; LateUpdate compares it against 60, 90 and 120.
    /// </summary>
    public int intTimer;
    string state;
    /// <summary>
    /// Exclusive upper bound for the regular prefab index. It starts at 10 and is set to 3 and 4 at
    /// intTimer 60 and 90. It becomes monster.Length after 120, or on a tier-1 spawn from level 3
    /// up.
    /// </summary>
    private int monsterlength = 10;
    /// <summary>
    /// PlayerPrefs.GetInt returns 0 when the FinalLevel key is absent, and 0 matches none of the
    /// level branches, so no tier raises are scheduled.
    /// </summary>
    private int GetLevel;

    private int newenemy;

    /// <summary>
    /// Set by FireEnemySpawn and cleared by the next successful spawn, which then uses a FireEnemy
    /// prefab. It stays set across attempts that hit a full or inactive point.
    /// </summary>
    private bool EnemyFire;

    /// <summary>
    /// Pool for flagged spawns; Start appends entries from AdditionFireEnemy, so a higher level
    /// gives a larger pool.
    /// </summary>
    public GameObject[] FireEnemy;
    /// <summary>
    /// Must be long enough for the saved level: index 0 is read from level 5, 1 from 8, 2 from 10,
    /// 3 from 15, 4 for levels 20 to 24, and 5 from 25.
    /// </summary>
    public GameObject[] AdditionFireEnemy;
    public GameObject[] EnemyScreens;
    /// <summary>
    /// The first three repeating calls are scheduled before any level check, so they run at every
    /// level. If AdditionFireEnemy is too short for the level, the index throws and Start ends
    /// before that level's IncreaseSpeed2 is scheduled.
    /// </summary>
    void Start()
    {
        // The first flag comes at 60 seconds, then every 15. Flags do not stack, so several ticks
        // before a successful spawn still yield only one fire enemy.
        InvokeRepeating("FireEnemySpawn", 60.0f, 15.0f);
        // Every 2 seconds; a spawnRate of 1.0 drops to about 0.9, 0.8, 0.7 and 0.6 over 8 seconds,
        // then stays there.
        InvokeRepeating("IncreaseSpeed", 2.0f, 2.0f);
        GetLevel = PlayerPrefs.GetInt("FinalLevel");
        // Polls every 0.01 seconds from 5 seconds in; the spawning flag, not this interval, sets
        // the real pace of spawns.
        InvokeRepeating("InvokeSpawnMonster", 5.0f, 0.01f);
        // Each level branch sets when tier raises start and how often they repeat. For example,
        // level 1 raises enemyLevl at 60, 90 and 120 seconds, reaching tier 3 at 120 when it
        // starts at 0.
        if (GetLevel == 1) {
            InvokeRepeating("IncreaseSpeed2", 60.0f, 30.0f);

        }
        if (GetLevel == 2) {
            InvokeRepeating("IncreaseSpeed2", 70.0f, 40.0f);

        }
        if (GetLevel == 3) {
            InvokeRepeating("IncreaseSpeed2", 70.0f, 30.0f);

        }
        if (GetLevel == 4) {
            InvokeRepeating("IncreaseSpeed2", 70.0f, 30.0f);

        }
        if (GetLevel == 5) {
            // From level 5 the fire pool is rebuilt through a List, since an array cannot grow; a
            // two-entry FireEnemy ends with three entries here.
            var fireEnemies = FireEnemy.ToList();
            fireEnemies.Add(AdditionFireEnemy[0]);
            FireEnemy = fireEnemies.ToArray();
            InvokeRepeating("IncreaseSpeed2", 70.0f, 30.0f);

        }
        if (GetLevel == 6) {
            var fireEnemies = FireEnemy.ToList();
            fireEnemies.Add(AdditionFireEnemy[0]);
            FireEnemy = fireEnemies.ToArray();
            InvokeRepeating("IncreaseSpeed2", 60.0f, 25.0f);

        }
        // Level 7 example: starting from 0, the tier rises at 60, 88 and 116 seconds. Spawns at
        // tiers 1, 2 and 3 then get speed steps of 0.0055, 0.0056 and 0.0057.
        if (GetLevel == 7) {
            var fireEnemies = FireEnemy.ToList();
            fireEnemies.Add(AdditionFireEnemy[0]);
            FireEnemy = fireEnemies.ToArray();
            InvokeRepeating("IncreaseSpeed2", 60.0f, 28.0f);

        }
        // Levels 8 and 9 append two extra fire prefabs; levels 10 to 14 append three, 15 to 19
        // four, and 20 and up five.
        if (GetLevel == 8) {
            var fireEnemies = FireEnemy.ToList();
            fireEnemies.Add(AdditionFireEnemy[0]);
            fireEnemies.Add(AdditionFireEnemy[1]);
            FireEnemy = fireEnemies.ToArray();
            InvokeRepeating("IncreaseSpeed2", 60.0f, 28.0f);

        }
        if (GetLevel == 9) {
            var fireEnemies = FireEnemy.ToList();
            fireEnemies.Add(AdditionFireEnemy[0]);
            fireEnemies.Add(AdditionFireEnemy[1]);
            FireEnemy = fireEnemies.ToArray();
            InvokeRepeating("IncreaseSpeed2", 68.0f, 28.0f);

        }
        if (GetLevel == 10) {
            var fireEnemies = FireEnemy.ToList();
            fireEnemies.Add(AdditionFireEnemy[0]);
            fireEnemies.Add(AdditionFireEnemy[1]);
            fireEnemies.Add(AdditionFireEnemy[2]);
            FireEnemy = fireEnemies.ToArray();
            InvokeRepeating("IncreaseSpeed2", 60.0f, 28.0f);

        }
        if (GetLevel == 11) {
            var fireEnemies = FireEnemy.ToList();
            fireEnemies.Add(AdditionFireEnemy[0]);
            fireEnemies.Add(AdditionFireEnemy[1]);
            fireEnemies.Add(AdditionFireEnemy[2]);
            FireEnemy = fireEnemies.ToArray();
            InvokeRepeating("IncreaseSpeed2", 60.0f, 28.0f);

        }
        if (GetLevel == 12) {
            var fireEnemies = FireEnemy.ToList();
            fireEnemies.Add(AdditionFireEnemy[0]);
            fireEnemies.Add(AdditionFireEnemy[1]);
            fireEnemies.Add(AdditionFireEnemy[2]);
            FireEnemy = fireEnemies.ToArray();
            InvokeRepeating("IncreaseSpeed2", 60.0f, 28.0f);

        }
        if (GetLevel == 13) {
            var fireEnemies = FireEnemy.ToList();
            fireEnemies.Add(AdditionFireEnemy[0]);
            fireEnemies.Add(AdditionFireEnemy[1]);
            fireEnemies.Add(AdditionFireEnemy[2]);
            FireEnemy = fireEnemies.ToArray();
            InvokeRepeating("IncreaseSpeed2", 60.0f, 28.0f);

        }
        if (GetLevel == 14) {
            var fireEnemies = FireEnemy.ToList();
            fireEnemies.Add(AdditionFireEnemy[0]);
            fireEnemies.Add(AdditionFireEnemy[1]);
            fireEnemies.Add(AdditionFireEnemy[2]);
            FireEnemy = fireEnemies.ToArray();
            InvokeRepeating("IncreaseSpeed2", 60.0f, 28.0f);

        }
        if (GetLevel == 15)
        {
            var fireEnemies = FireEnemy.ToList();
            fireEnemies.Add(AdditionFireEnemy[0]);
            fireEnemies.Add(AdditionFireEnemy[1]);
            fireEnemies.Add(AdditionFireEnemy[2]);
            fireEnemies.Add(AdditionFireEnemy[3]);
            FireEnemy = fireEnemies.ToArray();
            InvokeRepeating("IncreaseSpeed2", 60.0f, 28.0f);
        }
        if (GetLevel == 16)
        {
            var fireEnemies = FireEnemy.ToList();
            fireEnemies.Add(AdditionFireEnemy[0]);
            fireEnemies.Add(AdditionFireEnemy[1]);
            fireEnemies.Add(AdditionFireEnemy[2]);
            fireEnemies.Add(AdditionFireEnemy[3]);
            FireEnemy = fireEnemies.ToArray();
            InvokeRepeating("IncreaseSpeed2", 60.0f, 25.0f);
        }
        if (GetLevel == 17)
        {
            var fireEnemies = FireEnemy.ToList();
            fireEnemies.Add(AdditionFireEnemy[0]);
            fireEnemies.Add(AdditionFireEnemy[1]);
            fireEnemies.Add(AdditionFireEnemy[2]);
            fireEnemies.Add(AdditionFireEnemy[3]);
            FireEnemy = fireEnemies.ToArray();
            InvokeRepeating("IncreaseSpeed2", 60.0f, 25.0f);
        }
        if (GetLevel == 18)
        {
            var fireEnemies = FireEnemy.ToList();
            fireEnemies.Add(AdditionFireEnemy[0]);
            fireEnemies.Add(AdditionFireEnemy[1]);
            fireEnemies.Add(AdditionFireEnemy[2]);
            fireEnemies.Add(AdditionFireEnemy[3]);
            FireEnemy = fireEnemies.ToArray();
            InvokeRepeating("IncreaseSpeed2", 60.0f, 25.0f);
        }
        if (GetLevel == 19)
        {
            var fireEnemies = FireEnemy.ToList();
            fireEnemies.Add(AdditionFireEnemy[0]);
            fireEnemies.Add(AdditionFireEnemy[1]);
            fireEnemies.Add(AdditionFireEnemy[2]);
            fireEnemies.Add(AdditionFireEnemy[3]);
            FireEnemy = fireEnemies.ToArray();
            InvokeRepeating("IncreaseSpeed2", 60.0f, 25.0f);
        }
        if (GetLevel == 20)
        {
            var fireEnemies = FireEnemy.ToList();
            fireEnemies.Add(AdditionFireEnemy[0]);
            fireEnemies.Add(AdditionFireEnemy[1]);
            fireEnemies.Add(AdditionFireEnemy[2]);
            fireEnemies.Add(AdditionFireEnemy[3]);
            fireEnemies.Add(AdditionFireEnemy[4]);
            FireEnemy = fireEnemies.ToArray();
            InvokeRepeating("IncreaseSpeed2", 50.0f, 25.0f);
        }
        if (GetLevel == 21)
        {
            var fireEnemies = FireEnemy.ToList();
            fireEnemies.Add(AdditionFireEnemy[0]);
            fireEnemies.Add(AdditionFireEnemy[1]);
            fireEnemies.Add(AdditionFireEnemy[2]);
            fireEnemies.Add(AdditionFireEnemy[3]);
            fireEnemies.Add(AdditionFireEnemy[4]);
            FireEnemy = fireEnemies.ToArray();
            InvokeRepeating("IncreaseSpeed2", 50.0f, 25.0f);
        }
        if (GetLevel == 22)
        {
            var fireEnemies = FireEnemy.ToList();
            fireEnemies.Add(AdditionFireEnemy[0]);
            fireEnemies.Add(AdditionFireEnemy[1]);
            fireEnemies.Add(AdditionFireEnemy[2]);
            fireEnemies.Add(AdditionFireEnemy[3]);
            fireEnemies.Add(AdditionFireEnemy[4]);
            FireEnemy = fireEnemies.ToArray();
            InvokeRepeating("IncreaseSpeed2", 50.0f, 25.0f);
        }
        if (GetLevel == 23)
        {
            var fireEnemies = FireEnemy.ToList();
            fireEnemies.Add(AdditionFireEnemy[0]);
            fireEnemies.Add(AdditionFireEnemy[1]);
            fireEnemies.Add(AdditionFireEnemy[2]);
            fireEnemies.Add(AdditionFireEnemy[3]);
            fireEnemies.Add(AdditionFireEnemy[4]);
            FireEnemy = fireEnemies.ToArray();
            InvokeRepeating("IncreaseSpeed2", 50.0f, 25.0f);
        }
        if (GetLevel == 24)
        {
            var fireEnemies = FireEnemy.ToList();
            fireEnemies.Add(AdditionFireEnemy[0]);
            fireEnemies.Add(AdditionFireEnemy[1]);
            fireEnemies.Add(AdditionFireEnemy[2]);
            fireEnemies.Add(AdditionFireEnemy[3]);
            fireEnemies.Add(AdditionFireEnemy[4]);
            FireEnemy = fireEnemies.ToArray();
            InvokeRepeating("IncreaseSpeed2", 50.0f, 25.0f);
        }
        // Covers every level from 25 up. It appends the prefabs at indices 0 through 3 and 5, so
        // AdditionFireEnemy needs at least six entries.
        if (GetLevel >= 25)
        {
            var fireEnemies = FireEnemy.ToList();
            fireEnemies.Add(AdditionFireEnemy[0]);
            fireEnemies.Add(AdditionFireEnemy[1]);
            fireEnemies.Add(AdditionFireEnemy[2]);
            fireEnemies.Add(AdditionFireEnemy[3]);
            fireEnemies.Add(AdditionFireEnemy[5]);
            FireEnemy = fireEnemies.ToArray();
            InvokeRepeating("IncreaseSpeed2", 50.0f, 25.0f);
        }
    }

    /// <summary>
    /// Public, so other scripts can also request a fire enemy; several calls between spawns
    /// collapse into one fire spawn.
    /// </summary>
    public void FireEnemySpawn()
    {
        EnemyFire = true;
    }

    /// <summary>
    /// Public setter for state, for callers outside this class.
    /// </summary>
    public void ChangeState(string s) {
        state = s;
    }

    /// <summary>
    /// Lowers the delay by 0.1 only while it is at least 0.65, so it settles between 0.55 and 0.65.
    /// A starting value already below 0.65 is left unchanged.
    /// </summary>
    void IncreaseSpeed() {
        if (spawnRate < 0.65f)
            return;
        spawnRate = spawnRate - 0.1f;
    }


    /// <summary>
    /// Raises the tier by one per call; once enemyLevl is 3, later calls return early and keep it
    /// there.
    /// </summary>
    void IncreaseSpeed2()
    {
        if (enemyLevl == 3)
            return;
        enemyLevl = enemyLevl + 1;
    }

    /// <summary>
    /// Starts SpawnMonster only when no run holds the spawning flag, so spawns are at least
    /// spawnRate seconds apart.
    /// </summary>
    void InvokeSpawnMonster()
    {

        if (!spawning)
        {
            StartCoroutine(SpawnMonster());
            SpawnMonster();
        }
        
    }

    /// <summary>
    /// Runs once per frame after all Update calls. Each threshold stays true for many frames, so
    /// the matching method is called repeatedly, and every call assigns the same value.
    /// </summary>
    void LateUpdate()
    {
        timer = timer + 0.01f;
        // The ceiling makes intTimer 60 as soon as timer passes 59; 59.01 gives 60. That keeps
        // intTimer at 60 for about 100 frames.
        intTimer = Mathf.CeilToInt(timer);
        if (intTimer == 60) {
            SpwnerInc();
        }
        if (intTimer == 90)
        {
            SpwnerInc2();
        }
        // Past 120 this runs every frame, holding monsterlength at monster.Length from then on and
        // overriding any other value.
        if (intTimer > 120)
        {
            SpwnerInc3();
        }
    }
    /// <summary>
    /// One spawn attempt: pick an index and a point, spawn only if the point is active and under
    /// its cap, then tune the new object by GetLevel and enemyLevl. An exception in the component
    /// calls ends the coroutine before spawning is reset, which stops all later spawns.
    /// </summary>
    public IEnumerator SpawnMonster()
    {
        // Set before anything that can throw or yield, so the 0.01-second poll cannot start a
        // second run meanwhile.
        spawning = true;
        // Drawn before the point check and used only for regular monsters. The bound is exclusive,
        // so with monsterlength 3, n is 0, 1 or 2.
        int n = UnityEngine.Random.Range(0, monsterlength);
        index = UnityEngine.Random.Range(0, spawnPoints.Length);
        currentPoint = spawnPoints[index];
        
        // childCount counts enemies already parented to this point, so a spawnAmount of 5 allows
        // at most five at once. A full or inactive point skips this attempt without trying another
        // point.
        if (currentPoint.activeInHierarchy && currentPoint.transform.childCount < spawnAmount)
        {
            if (EnemyFire)
            {
                // A flagged spawn takes a random fire prefab, including any that Start appended
                // for the level.
                spawned = (GameObject)Instantiate(FireEnemy[UnityEngine.Random.Range(0, FireEnemy.Length)], currentPoint.transform.position, currentPoint.transform.rotation);
                // Parenting is what lets childCount track this point's enemies. An enemy that is
                // destroyed or moved to another parent no longer counts toward spawnAmount.
                spawned.transform.parent = currentPoint.transform;
                EnemyFire = false;
            }
            else
            {
                spawned = (GameObject)Instantiate(monster[n], currentPoint.transform.position, currentPoint.transform.rotation);
                spawned.transform.parent = currentPoint.transform;
            }
            // Levels 1 and 2 only change speed and never widen monsterlength here, leaving that to
            // LateUpdate. A level 1 spawn at tier 2, for example, gets IncSpeed(0.0040).
            if (GetLevel == 1)
            {
                if (enemyLevl == 1)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0030f);
                    Debug.Log("Increment1");
                }
                else if (enemyLevl == 2)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0040f);
                    Debug.Log("Increment2");
                }
                else if (enemyLevl == 3)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0050f);
                    Debug.Log("Increment3");
                }
            }
            if (GetLevel == 2)
            {
                if (enemyLevl == 1)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0040f);
                    Debug.Log("Increment1");
                }
                else if (enemyLevl == 2)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0040f);
                    Debug.Log("Increment2");
                }
                else if (enemyLevl == 3)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0050f);
                    Debug.Log("Increment3");
                }
            }
            if (GetLevel == 3)
            {
                if (enemyLevl == 1)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0040f);
                    // From level 3 up, any spawn at tier 1 opens the whole monster array.
                    // LateUpdate's 60 and 90 marks can still narrow it to 3 and 4 until intTimer
                    // passes 120.
                    monsterlength = monster.Length;
                    Debug.Log("Increment1");
                }
                else if (enemyLevl == 2)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0050f);
                    Debug.Log("Increment2");
                }
                else if (enemyLevl == 3)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0050f);
                    Debug.Log("Increment3");
                }
            }
            if (GetLevel == 4)
            {
                if (enemyLevl == 1)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0040f);
                    monsterlength = monster.Length;
                    Debug.Log("Increment1");
                }
                else if (enemyLevl == 2)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0050f);
                    Debug.Log("Increment2");
                }
                else if (enemyLevl == 3)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0050f);
                    Debug.Log("Increment3");
                }
            }
            if (GetLevel == 5)
            {
                if (enemyLevl == 1)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0045f);
                    monsterlength = monster.Length;
                    Debug.Log("Increment1");
                }
                else if (enemyLevl == 2)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0055f);
                    Debug.Log("Increment2");
                }
                else if (enemyLevl == 3)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0050f);
                    Debug.Log("Increment3");
                }
            }
            if (GetLevel == 6)
            {
                if (enemyLevl == 1)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0045f);
                    monsterlength = monster.Length;
                    Debug.Log("Increment1");
                }
                else if (enemyLevl == 2)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0055f);
                    Debug.Log("Increment2");
                }
                else if (enemyLevl == 3)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0055f);
                    Debug.Log("Increment3");
                }
            }
            if (GetLevel == 7)
            {
                if (enemyLevl == 1)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0055f);
                    monsterlength = monster.Length;
                    Debug.Log("Increment1");
                }
                else if (enemyLevl == 2)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0056f);
                    Debug.Log("Increment2");
                }
                else if (enemyLevl == 3)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0057f);
                    Debug.Log("Increment3");
                }
            }
            if (GetLevel == 8)
            {
                if (enemyLevl == 1)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0055f);
                    monsterlength = monster.Length;
                    Debug.Log("Increment1");
                }
                else if (enemyLevl == 2)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0057f);
                    Debug.Log("Increment2");
                }
                else if (enemyLevl == 3)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0058f);
                    Debug.Log("Increment3");
                }
            }
            if (GetLevel == 9)
            {
                if (enemyLevl == 1)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0057f);
                    monsterlength = monster.Length;
                    Debug.Log("Increment1");
                }
                else if (enemyLevl == 2)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0058f);
                    Debug.Log("Increment2");
                }
                else if (enemyLevl == 3)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0059f);
                    Debug.Log("Increment3");
                }
            }
            if (GetLevel == 10)
            {
                if (enemyLevl == 1)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0057f);
                    monsterlength = monster.Length;
                    Debug.Log("Increment1");
                }
                else if (enemyLevl == 2)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0058f);
                    Debug.Log("Increment2");
                }
                else if (enemyLevl == 3)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0059f);
                    Debug.Log("Increment3");
                }
            }
            // From level 11 every spawn also gets extra damage, whatever its tier. The amount is
            // 10 for levels 11 to 13, 15 for 14, 18 for 15 to 20, 20 for 21 and 22, and 50 from
            // 23.
            if (GetLevel == 11)
            {
                spawned.GetComponent<ApplyDam>().IncreaseDam(10);
                if (enemyLevl == 1)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0058f);
                    monsterlength = monster.Length;
                    Debug.Log("Increment1");
                }
                else if (enemyLevl == 2)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0058f);
                    Debug.Log("Increment2");
                }
                else if (enemyLevl == 3)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0060f);
                    Debug.Log("Increment3");
                }
            }
            if (GetLevel == 12)
            {
                spawned.GetComponent<ApplyDam>().IncreaseDam(10);
                if (enemyLevl == 1)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0058f);
                    // Which tiers enable ChangeThisParent differs by level below 16; here it is
                    // tiers 1 and 3. From level 16 on, all three tiers enable it.
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    monsterlength = monster.Length;
                    Debug.Log("Increment1");
                }
                else if (enemyLevl == 2)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0058f);
                    Debug.Log("Increment2");
                }
                else if (enemyLevl == 3)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0060f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    Debug.Log("Increment3");
                }
            }
            if (GetLevel == 13)
            {
                spawned.GetComponent<ApplyDam>().IncreaseDam(10);
                if (enemyLevl == 1)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0060f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    monsterlength = monster.Length;
                    Debug.Log("Increment1");
                }
                else if (enemyLevl == 2)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0060f);
                    Debug.Log("Increment2");
                }
                else if (enemyLevl == 3)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0062f);
                    // Only this branch wraps the call. If the prefab lacks ChangeThisParent,
                    // setting enabled throws, and the empty catch lets the run continue to
                    // numclone and the wait.
                    try
                    {
                        spawned.GetComponent<ChangeThisParent>().enabled = true;
                    }
                    catch
                    {
                    }
                    Debug.Log("Increment3");
                }
            }
            if (GetLevel == 14)
            {
                spawned.GetComponent<ApplyDam>().IncreaseDam(15);
                if (enemyLevl == 1)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0060f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    monsterlength = monster.Length;
                    Debug.Log("Increment1");
                }
                else if (enemyLevl == 2)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0060f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    Debug.Log("Increment2");
                }
                else if (enemyLevl == 3)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0062f);
                    Debug.Log("Increment3");
                }
            }
            if (GetLevel == 15)
            {
                spawned.GetComponent<ApplyDam>().IncreaseDam(18);
                if (enemyLevl == 1)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0060f);
                    monsterlength = monster.Length;
                    Debug.Log("Increment1");
                }
                else if (enemyLevl == 2)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0062f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    Debug.Log("Increment2");
                }
                else if (enemyLevl == 3)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0062f);
                    Debug.Log("Increment3");
                }
            }
            if (GetLevel == 16)
            {
                spawned.GetComponent<ApplyDam>().IncreaseDam(18);
                if (enemyLevl == 1)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0062f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    monsterlength = monster.Length;
                    Debug.Log("Increment1");
                }
                else if (enemyLevl == 2)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0062f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    Debug.Log("Increment2");
                }
                else if (enemyLevl == 3)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0063f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    Debug.Log("Increment3");
                }
            }
            if (GetLevel == 17)
            {
                spawned.GetComponent<ApplyDam>().IncreaseDam(18);
                if (enemyLevl == 1)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0062f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    monsterlength = monster.Length;
                    Debug.Log("Increment1");
                }
                else if (enemyLevl == 2)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0062f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    Debug.Log("Increment2");
                }
                else if (enemyLevl == 3)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0063f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    Debug.Log("Increment3");
                }
            }
            if (GetLevel == 18)
            {
                spawned.GetComponent<ApplyDam>().IncreaseDam(18);
                if (enemyLevl == 1)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0063f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    monsterlength = monster.Length;
                    Debug.Log("Increment1");
                }
                else if (enemyLevl == 2)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0063f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    Debug.Log("Increment2");
                }
                else if (enemyLevl == 3)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0064f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    Debug.Log("Increment3");
                }
            }
            if (GetLevel == 19)
            {
                spawned.GetComponent<ApplyDam>().IncreaseDam(18);
                if (enemyLevl == 1)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0063f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    monsterlength = monster.Length;
                    Debug.Log("Increment1");
                }
                else if (enemyLevl == 2)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0063f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    Debug.Log("Increment2");
                }
                else if (enemyLevl == 3)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0064f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    Debug.Log("Increment3");
                }
            }
            if (GetLevel == 20)
            {
                spawned.GetComponent<ApplyDam>().IncreaseDam(18);
                if (enemyLevl == 1)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0063f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    monsterlength = monster.Length;
                    Debug.Log("Increment1");
                }
                else if (enemyLevl == 2)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0063f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    Debug.Log("Increment2");
                }
                else if (enemyLevl == 3)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0064f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    Debug.Log("Increment3");
                }
            }
            if (GetLevel == 21)
            {
                spawned.GetComponent<ApplyDam>().IncreaseDam(20);
                if (enemyLevl == 1)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0063f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    monsterlength = monster.Length;
                    Debug.Log("Increment1");
                }
                else if (enemyLevl == 2)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0063f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    Debug.Log("Increment2");
                }
                else if (enemyLevl == 3)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0064f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    Debug.Log("Increment3");
                }
            }
            if (GetLevel == 22)
            {
                spawned.GetComponent<ApplyDam>().IncreaseDam(20);
                if (enemyLevl == 1)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0063f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    monsterlength = monster.Length;
                    Debug.Log("Increment1");
                }
                else if (enemyLevl == 2)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0063f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    Debug.Log("Increment2");
                }
                else if (enemyLevl == 3)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0064f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    Debug.Log("Increment3");
                }
            }
            if (GetLevel == 23)
            {
                spawned.GetComponent<ApplyDam>().IncreaseDam(50);
                if (enemyLevl == 1)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0064f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    monsterlength = monster.Length;
                    Debug.Log("Increment1");
                }
                else if (enemyLevl == 2)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0064f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    Debug.Log("Increment2");
                }
                else if (enemyLevl == 3)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0065f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    Debug.Log("Increment3");
                }
            }
            if (GetLevel == 24)
            {
                spawned.GetComponent<ApplyDam>().IncreaseDam(50);
                if (enemyLevl == 1)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0064f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    monsterlength = monster.Length;
                    Debug.Log("Increment1");
                }
                else if (enemyLevl == 2)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0064f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    Debug.Log("Increment2");
                }
                else if (enemyLevl == 3)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0066f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    Debug.Log("Increment3");
                }
            }

            // One branch serves all levels from 25 up; a tier-3 spawn there gets IncSpeed(0.0066)
            // and 50 extra damage.
            if (GetLevel >= 25)
            {
                spawned.GetComponent<ApplyDam>().IncreaseDam(50);
                if (enemyLevl == 1)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0064f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    monsterlength = monster.Length;
                    Debug.Log("Increment1");
                }
                else if (enemyLevl == 2)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0065f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    Debug.Log("Increment2");
                }
                else if (enemyLevl == 3)
                {
                    spawned.GetComponent<EnemyMove>().IncSpeed(0.0066f);
                    spawned.GetComponent<ChangeThisParent>().enabled = true;
                    Debug.Log("Increment3");
                }
            }

        }
        // Sits outside the point check, so it counts every attempt, including skipped ones.
        numclone++;
        // spawnRate is read at this moment, so a reduction by IncreaseSpeed applies to the next
        // wait.
        yield return new WaitForSeconds(spawnRate);
        // Clearing the flag lets the next poll from InvokeSpawnMonster start another run.
        spawning = false;
    }

    /// <summary>
    /// Limits regular spawns to the first three monster prefabs; LateUpdate calls it while intTimer
    /// equals 60.
    /// </summary>
    void SpwnerInc()
    {
        monsterlength = 3;
    }

    /// <summary>
    /// Limits regular spawns to the first four prefabs; LateUpdate calls it while intTimer equals
    /// 90.
    /// </summary>
    void SpwnerInc2()
    {
        monsterlength = 4;
    }

    /// <summary>
    /// Opens the full monster array; LateUpdate calls it every frame once intTimer exceeds 120.
    /// </summary>
    void SpwnerInc3(){
        monsterlength = monster.Length;
    }

}
