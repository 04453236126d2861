using UnityEngine;
using System.Collections;

/// <summary>
/// Sits on a mission object whose children are its MissionHandling tasks. Once every task's saved
/// status holds "true" the mission counts as complete (Mission_cmp + 1), once only.
/// </summary>
public class TaskDetails : MonoBehaviour {

	IEnumerator Check_Status () {
		if (PlayerPrefs.GetString(name + "status") == "true")
			yield break;
		for (int i = 0; i < transform.childCount; i++) {
			Transform task = transform.GetChild(i);
			if (task.GetComponent<MissionHandling>() != null && !PlayerPrefs.GetString(name + task.name + "status").Contains("true"))
				yield break;
		}
		PlayerPrefs.SetString(name + "status", "true");
		PlayerPrefs.SetInt("Mission_cmp", PlayerPrefs.GetInt("Mission_cmp") + 1);
	}
}
