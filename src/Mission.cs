/*
 * Counts a min:sec timer down once a second from the Inspector values and shows it zero-padded
 * every frame. At 00:00 it logs "Game Over" each second.
 */
using UnityEngine;
using UnityEngine.UI;

public class Mission : MonoBehaviour {
	
	int inc, ab;
	public int min, sec;
	public Text timer;

	void Start () {
		InvokeRepeating ("CountDown", 1.0f, 1.0f);


	}

	void CountDown(){
		if (min >= 1||sec>=1) {
				if (sec > 0) {
						sec--;
				} else if (sec <= 0 && min >= 1) {
						min--;
						sec = 59;
				}
		} else {
						Debug.Log ("Game Over"); 
				}
	}

	void Update () {
		timer.text = ( min < 10 ? "0" + min.ToString () : min.ToString ()) + ":" + ( sec < 10 ? "0" + sec.ToString () : sec.ToString ());

	}

}
