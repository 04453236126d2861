/*
 * Reads the saved level at start. Levels 5, 10, 15, 20 and 25 disable the button and show a boss
 * screen after one second; other levels enable it and, after two seconds, may show an enemy intro
 * screen. The "Once" key records how far the intro screens have progressed so each appears once
 * and in order. SceneCall cycles a static scene index through 1 to 3 and loads that scene
 * asynchronously, showing progress on the scrollbar.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class GameStart : MonoBehaviour
{
		public Scrollbar scrolly;
		public Button button;
		public GameObject LoadingPanel;
		public GameObject[] Tutorials;
		public GameObject[] EnemyScreens;
		public GameObject[] EnemyBossScreens;
		int LevelInt;
		int FinalLevel;
		static int levels;
	
		void Start ()
		{
		
				LevelInt = PlayerPrefs.GetInt ("FinalLevel");
				// Invoke delays run on scaled time, so timeScale must be nonzero for the delayed
				// screen calls below to fire.
				Time.timeScale = 1;
				if (LevelInt == 5 || LevelInt == 10 || LevelInt == 15 || LevelInt == 20 || LevelInt == 25) {
						button.interactable = false;
						Invoke ("EnemyBossScreensCall", 1f);
				} else {
						button.interactable = true;
						Invoke ("EnemyScreensCall", 2f);
				}
		}

		public void EnemyScreensCall ()
		{
				// Each branch needs the value set by the one before it, e.g. at level 6 the screen
				// shows only if "Once" is 1, then sets it to 2.
				if (LevelInt == 2 && !PlayerPrefs.HasKey ("Once")) {
						Debug.Log ("Go");
						EnemyScreens [0].SetActive (true);
						PlayerPrefs.SetInt ("Once", 1);
				} else if (LevelInt == 6 && PlayerPrefs.GetInt ("Once") == 1) {
						EnemyScreens [1].SetActive (true);
						PlayerPrefs.SetInt ("Once", 2);
				} else if (LevelInt == 8 && PlayerPrefs.GetInt ("Once") == 2) {
						EnemyScreens [2].SetActive (true);
						PlayerPrefs.SetInt ("Once", 3);
				} else if (LevelInt == 11 && PlayerPrefs.GetInt ("Once") == 3) {
						EnemyScreens [3].SetActive (true);
						PlayerPrefs.SetInt ("Once", 4);
				} else if (LevelInt == 13 && PlayerPrefs.GetInt ("Once") == 4) {
						// Uses index 8, so EnemyScreens must hold at least nine entries.
						EnemyScreens [8].SetActive (true);
						PlayerPrefs.SetInt ("Once", 5);
				} else if (LevelInt == 16 && PlayerPrefs.GetInt ("Once") == 5) {
						EnemyScreens [4].SetActive (true);
						PlayerPrefs.SetInt ("Once", 6);
				} else if (LevelInt == 21 && PlayerPrefs.GetInt ("Once") == 6) {
						EnemyScreens [5].SetActive (true);
						PlayerPrefs.SetInt ("Once", 7);
				} else if (LevelInt == 24 && PlayerPrefs.GetInt ("Once") == 7) {
						EnemyScreens [6].SetActive (true);
						PlayerPrefs.SetInt ("Once", 8);
				}
		}

		public void EnemyBossScreensCall ()
		{
				Debug.Log ("Invoke2");
				// Boss screen index is the level divided by 5 minus 1, e.g. level 15 uses index 2.
				if (LevelInt == 5) {
						EnemyBossScreens [0].SetActive (true);
				}
				if (LevelInt == 10) {
						EnemyBossScreens [1].SetActive (true);
				} if (LevelInt == 15) {
						EnemyBossScreens [2].SetActive (true);
				} if (LevelInt == 20) {
						EnemyBossScreens [3].SetActive (true);
				} if (LevelInt == 25) {
						EnemyBossScreens [4].SetActive (true);
				}
		}
		public void SceneCall() {
				// Static, so the count survives scene loads: it starts at 0, giving 1, 2, 3, then
				// back to 1.
				levels++;
				if (levels > 3)
						levels = 1;
				LoadingPanel.SetActive (true);
				loadingpro ();
		}
		void loadingpro() {
				StartCoroutine (DisplayLoad ());
		}
		public IEnumerator DisplayLoad() {
				// Copies load progress, between 0 and 1, into the scrollbar size each frame until
				// the load finishes.
				AsyncOperation Async = Application.LoadLevelAsync (levels);
				while (!Async.isDone) {
						scrolly.size = Async.progress;
						yield return null;
				}
		}
}
