/*
 * Drops random collectibles at this position, one every 0.15 s starting 0.25 s after Start. After
 * the 12th drop it stops and waits 3 s. It then shows the result object and adds one to the stored
 * "FinalLevel".
 */
using UnityEngine;

public class Inistantiatecoins : MonoBehaviour {

	// Use this for initialization

	public GameObject[] Collectibles; 
	public GameObject FinalResult;
	int dropCount;
	void Start () {
		InvokeRepeating ("GoCoins", 0.25f, 0.15f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void GoCoins()
	{	
		dropCount++;
		Debug.Log (dropCount);
			// The integer Range excludes its top value, so K is 1 to 9 and Collectibles needs at
			// least 10 entries.
			int K =  Random.Range(1,10);
				Instantiate (Collectibles[K], transform.position, Quaternion.identity);
		if(dropCount >= 12)
		{
			// Cancelling before LevelClear schedules ShowResult keeps that later call from being
			// cancelled too.
			CancelInvoke();
			LevelClear();
		}
	
	}

	public void Destroy()
	{
	}

	void LevelClear(){
		Invoke("ShowResult", 3f);
	}

	void ShowResult(){
		FinalResult.SetActive (true);
		int k = PlayerPrefs.GetInt ("FinalLevel") + 1;
		Debug.Log (k);
		PlayerPrefs.SetInt ("FinalLevel", k);
	}
}
