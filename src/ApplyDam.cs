/*
 * Tracks an enemy's health and shows it as an image fill that is relative to the health it had at
 * Start. When health reaches zero or below, it flags the scene's Kill_Score object, spawns a
 * random collectible and a parts object, increments the saved AC_Kill counter, and destroys the
 * enemy.
 */
using UnityEngine;

public class ApplyDam : MonoBehaviour {

	GameObject EnemyHealthBar;
	[Range(1, 1000)]
	public int EnemyHealth;
	public GameObject[] Collectibles;
	public GameObject parts;

	public GameObject Healthbar;
	public UnityEngine.UI.Image heathvalue;
	private FingerMoveCsharp dessound;

	bool Magnetyes = true;
	int startHealth;

	public void ApplyDamage(int amount)
	{
		Healthbar.SetActive(true);

		EnemyHealth = EnemyHealth - amount;
		// Ratio is against the health at Start: 100 health taking 40 then 20 damage gives 0.6
		// then 0.4.
		heathvalue.fillAmount = (float)EnemyHealth / startHealth;

		if(EnemyHealth <= 0)
		{
			GameObject go = GameObject.Find("Kill_Score");
			KillScore killScore = go.GetComponent<KillScore>();
			killScore.setTrue();
			Destroy();
		}
	}



	public void Start()
	{
		startHealth = EnemyHealth;
	}

	/// <summary>
	/// Raises health without refreshing the fill; the bar updates on the next ApplyDamage.
	/// </summary>
	public void IncreaseDam(int f)
	{
		EnemyHealth = EnemyHealth + f;
	}

	public void Destroy()
	{
		// Integer Random.Range excludes its maximum, so every index from 0 to Length-1 can be
		// picked.
		int Coinrand = Random.Range(0,Collectibles.Length);
		Instantiate(Collectibles[Coinrand], transform.position, Collectibles[Coinrand].transform.rotation);




		Instantiate (parts, transform.position, transform.rotation );

		// GetInt returns 0 for a missing key, so the first kill stores 1.
		int killEnemy = UnityEngine.PlayerPrefs.GetInt ("AC_Kill");
		killEnemy++;
		UnityEngine.PlayerPrefs.SetInt("AC_Kill", killEnemy);

		Destroy (gameObject);
		Destroy(EnemyHealthBar);	

	}

}
