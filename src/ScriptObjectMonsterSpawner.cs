/*
 * Spawns random car prefabs into lanes. Every 0.1 s, SpawningMonster starts a spawn when this
 * object has fewer than spawnAmount children and none is pending. Each spawn picks a random
 * prefab, spawn point and lane, adds a car only if that lane has fewer than carlimit children, and
 * then waits spawnRate. Every 2 s, IncreaseSpeed shortens spawnRate by 0.1.
 */
using UnityEngine;
using System.Collections;

public class ScriptObjectMonsterSpawner : MonoBehaviour {
	
	public GameObject[] monster;
	public GameObject[] spawnPoints;
	public GameObject[] Lanes;

	GameObject currentPoint;
	GameObject spawned;
	int index;
	public float spawnRate;
	public int health;
	bool spawning = false;
	public GameObject car_parent;
	public int carlimit;
	public int spawnAmount = 5;

	bool yesorno = true;
	
	
	// Use this for initialization
	static int numclone = 0;
	void Start () {	
		InvokeRepeating ("IncreaseSpeed", 0.1f, 2f);
		InvokeRepeating ("SpawningMonster", 0.1f, .1f);
	}

	void IncreaseSpeed(){
			// Starting from 1.0 the waits go 0.9, 0.8, 0.7, 0.6 and then stop; a rate under 0.65
			// is left alone.
			if(spawnRate < 0.65f){return;}
		
			spawnRate = spawnRate - 0.1f;
	}

	void SpawningMonster(){

		if(transform.childCount < spawnAmount && spawning == false)
			{ 	StartCoroutine(SpawnMonster());
				SpawnMonster();	
			}
	}
	
	public IEnumerator SpawnMonster (){
		spawning = true;

		int monsterint = Random.Range (0, monster.Length);
		index = Random.Range (0, spawnPoints.Length);
		currentPoint = spawnPoints [index];

		int LaneIndex = Random.Range (0, Lanes.Length);

		if(Lanes[LaneIndex].transform.childCount < carlimit) {
			spawned = (GameObject)Instantiate(monster[monsterint], currentPoint.transform.position,currentPoint.transform.rotation );
			spawned.transform.parent = Lanes[LaneIndex].transform;
			// The spawn point index sets the car's EnemyCarSpeed speed, and points past index 3
			// keep the prefab's speed.
			if (index == 0) {
				spawned.GetComponent<EnemyCarSpeed> ().speed = 200.0f;
			} else if (index == 1) {
				spawned.GetComponent<EnemyCarSpeed> ().speed = 300.0f;
			} else if (index == 2) {
				spawned.GetComponent<EnemyCarSpeed> ().speed = 250.0f;
			} else if (index == 3) {
				spawned.GetComponent<EnemyCarSpeed> ().speed = 350.0f;
			}
		}
		// This counts attempts, including ones where the chosen lane was full.
		numclone++;
		yield return new WaitForSeconds(spawnRate);
		spawning = false;
	}
}
