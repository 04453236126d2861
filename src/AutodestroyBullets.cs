/*
 * Schedules its own game object for destruction time seconds after Start runs.
 */
using System;
using UnityEngine;

[Serializable]
public class AutodestroyBullets : MonoBehaviour
{
	public float time;

	public virtual void Start()
	{
		UnityEngine.Object.Destroy(gameObject, time);
	}

	public virtual void Main()
	{
	}
}
