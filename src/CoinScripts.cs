/*
 * Shows the stored coin total and a plane label, which stays empty unless CanPlay is "yes"; any
 * exception silently ends Start, leaving later texts unchanged.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class CoinScripts : MonoBehaviour
{
	public Text Coins;

	public Text PlaneLevel;

	public int intPlaneLevel;

	public virtual void Awake()
	{
	}

	public virtual void Start()
	{
		try
		{
			Coins.text = PlayerPrefs.GetInt("MainCoins").ToString();
			int planeLevel = PlayerPrefs.GetInt("PlaneLevel");
			intPlaneLevel = planeLevel + 1;
			string canPlay = PlayerPrefs.GetString("CanPlay");
			if (canPlay == "yes")
			{
				// A stored 0 gives "Plane 001", and a stored 9 gives "Plane 0010".
				PlaneLevel.text = "Plane 00" + intPlaneLevel;
			}
			else
			{
				PlaneLevel.text = string.Empty;
			}
		}
		catch (Exception)
		{
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
