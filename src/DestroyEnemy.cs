/*
 * Enemy that loses health on trigger entries. Once out of health, it spawns a random Magnet
 * prefab, records EnemyYesNo and destroys itself and its health bar.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class DestroyEnemy : MonoBehaviour
{
	public int EnemyHealth;

	public GameObject EnemyHealthBar;

	public GameObject[] Magnet;

	[NonSerialized]
	public static bool Magnetyes = true;

	public string _EnemyYesNo;

	public Text scoring;

	public virtual IEnumerator MagnetDelay()
	{
		Magnetyes = false;
		yield return new WaitForSeconds(20f);
		Magnetyes = true;
	}

	public virtual void OnTriggerEnter(Collider prj)
	{
		if (prj.gameObject.tag == "Bullet")
		{
			EnemyHealthBar.SetActive(true);
			UnityEngine.Object.Destroy(prj.gameObject);
			// Checked before the decrement below, which runs on every trigger entry; with
			// EnemyHealth 2, a third bullet kills.
			if (EnemyHealth <= 0)
			{
				int index = UnityEngine.Random.Range(0, Magnet.Length);
				_EnemyYesNo = "Yes";
				PlayerPrefs.SetString("EnemyYesNo", _EnemyYesNo);
				UnityEngine.Object.Instantiate(Magnet[index], transform.position, Magnet[index].transform.rotation);
				UnityEngine.Object.Destroy(gameObject);
				UnityEngine.Object.Destroy(EnemyHealthBar);
			}
		}
		EnemyHealth--;
		if (prj.gameObject.tag == "Player")
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
