/*
 * Tracks a boss's health, drives its health-bar fill, and swaps the boss for a spawned "parts"
 * object when health runs out.
 */
using UnityEngine;
using System.Net.Mime;
using System;
using UnityEngine.UI;

public class ApplyDamBoss : MonoBehaviour {

	private bool Magnetyes=true;
	[Range(1f, 10000f)]
	public int EnemyHealth;

	public int maxhealth;

	public GameObject[] Collectibles;

	private GameObject EnemyHealthBar;

	public Image healthbar;

	public  GameObject Result;



	public GameObject parts;

	private int kills;

	public GameObject CoinPrefab;

	private FingerMoveCsharp dessound;

	public void Start () {
	}

	public void ApplyDamage(int amount)
	{

		EnemyHealth = EnemyHealth - amount;
		// The fill is the current share of maxhealth; for example, 50 of 200 gives 0.25.
		float barFillAmount = (float)this.EnemyHealth / this.maxhealth;
		Debug.Log(barFillAmount);
		healthbar.fillAmount = barFillAmount;

		// At zero or below, the coin object is shown before the boss object is destroyed.
		if (this.EnemyHealth <= 0) {
			CoinPrefab.SetActive(true);
			DestroyBoss ();
		}
	}



	public void start(){
	}

	/// <summary>
	/// Adds f to the health without updating the bar.
	/// </summary>
	public void IncreaseDam(int f){
		EnemyHealth += f;
	}
	
	public void DestroyBoss()
	{
		Instantiate (this.parts, this.transform.position, this.transform.rotation);
		UnityEngine.Object.Destroy (this.gameObject);
	}
}
