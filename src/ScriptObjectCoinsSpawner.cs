/*
 * Spawns coin copies in bursts while this object has fewer than spawnAmount children. Each burst
 * chooses a random "Spawnpoint"-tagged object, places three copies there 0.2 s apart, and waits
 * spawnRate before clearing the spawning flag.
 */
using UnityEngine;
using System.Collections;

public class ScriptObjectCoinsSpawner : MonoBehaviour {
	
	public GameObject monster;
	public GameObject[] spawnPoints;
	GameObject currentPoint;
	int index;
	public float spawnRate;
	public int health;
	bool spawning = false;
	public int spawnAmount = 5;

	
	
	// Use this for initialization
	static int numclone = 0;
	void Start () {	

	}
	
	// Update is called once per frame
	void Update () {
		
		if(transform.childCount < spawnAmount && spawning == false)
			 {
			StartCoroutine(SpawnMonster());
			SpawnMonster();	
			}
	}
	
	public IEnumerator SpawnMonster () {
		spawning = true;

		spawnPoints = GameObject.FindGameObjectsWithTag ("Spawnpoint");

		// If no Spawnpoint exists, index is 0 and indexing the empty array throws.
		index = Random.Range (0, spawnPoints.Length);
		currentPoint = spawnPoints [index];
		Instantiate(monster, currentPoint.transform.position, Quaternion.identity);
		yield return new WaitForSeconds (0.2f);
		Instantiate(monster, currentPoint.transform.position, Quaternion.identity);
		yield return new WaitForSeconds (0.2f);
		Instantiate(monster, currentPoint.transform.position, Quaternion.identity);
		yield return new WaitForSeconds (0.2f);
		// numclone is static and shared by every instance of this spawner.
		numclone++;
		yield return new WaitForSeconds(spawnRate);
		spawning = false;
	}
}
