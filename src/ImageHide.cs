/*
 * Deactivates its own game object ten seconds after Start, through a name-based Invoke of Loading.
 */
using System;
using UnityEngine;

[Serializable]
public class ImageHide : MonoBehaviour
{
	public int Mission;

	public virtual void Start()
	{
		Invoke("Loading", 10f);
	}

	public virtual void Update()
	{
	}

	public virtual void Loading()
	{
		gameObject.SetActive(false);
	}

	public virtual void Main()
	{
	}
}
