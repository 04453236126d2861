/*
 * DisableAll makes every listed button non-interactable, schedules AnimateBtn every 2 s after 1 s,
 * and deactivates this object's grandparent.
 */
using UnityEngine;
using UnityEngine.UI;

public class HandleUI : MonoBehaviour {

	public Button[] AllButtons;
	public Button EnabledButton;

	public void DisableAll () { 

		for (int i = 0; i <= AllButtons.Length-1; i++) {
						AllButtons[i].interactable = false;

				}
		InvokeRepeating ("AnimateBtn", 1.0f, 2.0f);
		transform.parent.transform.parent.transform.gameObject.SetActive(false);
	}			


	void AnimateBtn(){
	}
}
