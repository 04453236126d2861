/*
 * Trigger volume that destroys any object entering with one of the listed enemy, pickup or bullet
 * tags. It also counts Enemy5 and Enemy6 objects and writes each count to preferences.
 */
using System;
using UnityEngine;

[Serializable]
public class DestroyEnemies : MonoBehaviour
{
	public int rockcount;

	public int bulletenemy;

	public int MisslesAvoided;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter(Collider col)
	{
		string tag = col.gameObject.tag;
		if (tag == "Enemy" || tag == "Enemy2" || tag == "Enemy3" || tag == "Enemy4" || tag == "Coin1" || tag == "Coin5" || tag == "Coin10" || tag == "Magnet" || tag == "Speed" || tag == "EnemyBullet")
		{
			UnityEngine.Object.Destroy(col.gameObject);
		}
		if (col.gameObject.tag == "Enemy5")
		{
			MisslesAvoided++;
			// Writes this instance's running count, overwriting the stored value rather than
			// adding to it.
			PlayerPrefs.SetInt("MisslesAvoided", MisslesAvoided);
			UnityEngine.Object.Destroy(col.gameObject);
		}
		if (col.gameObject.tag == "Enemy6")
		{
			bulletenemy++;
			PlayerPrefs.SetInt("bulletenemy", bulletenemy);
			UnityEngine.Object.Destroy(col.gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
