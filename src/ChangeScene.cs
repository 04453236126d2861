/*
 * Menu button handlers that switch scenes by name. Level entries show a loading image, wait 1.5
 * seconds through Invoke, then load the scene and show CompleteLoading. Sahara, NorthPole and
 * Volcano depend on the Level field, and Amazon on the stored CanPlay string; a failed check shows
 * a message panel instead.
 */
using System;
using UnityEngine;

[Serializable]
public class ChangeScene : MonoBehaviour
{
	public int Level;

	public GameObject MsgPanal;

	public GameObject Loadingimg;

	public GameObject CompleteLoading;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void StartScene()
	{
		UnityEngine.Application.LoadLevel("RaceScreen");
	}

	public virtual void BackStart()
	{
		// Time scale persists across scene loads, so it is reset here in case the game was paused
		// or slowed.
		Time.timeScale = 1;
		UnityEngine.Application.LoadLevel("MainMenu");
	}

	public virtual void planehanger()
	{
		UnityEngine.Application.LoadLevel("PlaneHangerScreen");
	}

	public virtual void planeselection()
	{
		UnityEngine.Application.LoadLevel("PlaneSelectionScreen");
	}

	public virtual void optionsscreen()
	{
		UnityEngine.Application.LoadLevel("OptionsMenuScreen");
	}

	public virtual void missionscene()
	{
		UnityEngine.Application.LoadLevel("Missions");
	}

	public virtual void AmazonForest()
	{
		// Opens only when the CanPlay preference is exactly "yes"; any other or missing value
		// shows MsgPanal.
		if (PlayerPrefs.GetString("CanPlay") == "yes")
		{
			Loadingimg.SetActive(true);
			// Invoke finds the method by its name string, so renaming AmazonStart or the other
			// start methods silently stops the delayed load.
			Invoke("AmazonStart", 1.5f);
		}
		else
		{
			MsgPanal.SetActive(true);
		}
	}

	public virtual void FreeStuffWin()
	{
		UnityEngine.Application.LoadLevel("TapjoySampleScene");
	}

	public virtual void Facebook()
	{
		UnityEngine.Application.LoadLevel("FB");
	}

	public virtual void Facebook2()
	{
		UnityEngine.Application.LoadLevel("InteractiveConsole");
	}

	public virtual void Sahara(GameObject MsgPanal2)
	{
		// Requires Level to equal 5 exactly; a larger Level also shows the panel passed in.
		if (Level == 5)
		{
			Loadingimg.SetActive(true);
			Invoke("SaharaStart", 1.5f);
		}
		else
		{
			MsgPanal2.SetActive(true);
		}
	}

	public virtual void Volcano(GameObject MsgPanal2)
	{
		if (Level == 15)
		{
			Loadingimg.SetActive(true);
			Invoke("VolcanosStart", 1.5f);
		}
		else
		{
			MsgPanal2.SetActive(true);
		}
	}

	public virtual void NorthPole(GameObject MsgPanal2)
	{
		if (Level == 10)
		{
			Loadingimg.SetActive(true);
			Invoke("NorthPoleStart", 1.5f);
		}
		else
		{
			MsgPanal2.SetActive(true);
		}
	}

	public virtual void NorthPoleStart()
	{
		UnityEngine.Application.LoadLevel("NorthPole");
		CompleteLoading.SetActive(true);
	}

	public virtual void AmazonStart()
	{
		UnityEngine.Application.LoadLevel("Amaon");
		CompleteLoading.SetActive(true);
	}

	public virtual void SaharaStart()
	{
		UnityEngine.Application.LoadLevel("Sahara");
		CompleteLoading.SetActive(true);
	}

	public virtual void VolcanosStart()
	{
		UnityEngine.Application.LoadLevel("Volcanos");
		CompleteLoading.SetActive(true);
	}

	public virtual void Main()
	{
	}
}
