/*
 * Moves this object forward at speed each frame, steered by the stored "Working" string. While it
 * is "Working", DecSpeed lowers speed until it falls under 80. Otherwise IncSpeed raises it until
 * it passes 500. Each frame also adds to a score from speed and shows a capped speedometer.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Moveobj : MonoBehaviour {
	public float speed;
	public string state;
	float score;
	string invoked;
	public Text Scoretxt,speedo;
	// Use this for initialization
	void Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	
	}
	
	// Update is called once per frame
	void Update () {
	state = PlayerPrefs.GetString ("Working");
		// A change of state stops the other state's timer; each branch then starts its own once.
		bool changed = state != invoked;
		if (changed)
			CancelInvoke ();
		invoked = state;
		if (state == "Working") {
				if (changed)
					InvokeRepeating ("DecSpeed", 0.02f, 0.01f);
			transform.Translate (Vector3.forward * Time.deltaTime * speed);
				}
		else{
			if (changed)
				InvokeRepeating("IncSpeed",0.1f,5f);
			transform.Translate (Vector3.forward * Time.deltaTime * speed);
		}
		// Score grows by 0.0003 per unit of speed each frame, so its rate depends on frame rate.
		score = score + (0.0003f*speed);
		Scoretxt.text = Mathf.CeilToInt (score).ToString();

		// The shown value is half the speed, rounded up: 365 gives 183, which is then capped to
		// 180.
		int shownSpeed = Mathf.CeilToInt(speed /2);
			if(shownSpeed  >180){ shownSpeed = 180;}
		speedo.text = shownSpeed.ToString() + " KM/H";
	}

	void IncSpeed(){
		speed = speed + (Time.deltaTime*10);
		if(speed > 500){
			// This cancels every invoke on the component, and Update only restarts one when the
			// state changes.
			CancelInvoke();
		}
	}

	void DecSpeed(){
		speed = speed - (Time.deltaTime*5);
		if (speed < 80) {
			CancelInvoke();		
				}
	}
	/// <summary>
	/// Re-enables the parent's EnemyCarSpeed. If speed is above 5, it drops by 2 for 0.8 s and then
	/// returns to the saved value, overwriting any change made during the wait.
	/// </summary>
	public IEnumerator SaveSelfss(){
		if (transform.parent.gameObject.GetComponent<EnemyCarSpeed>().enabled == false) {
			transform.parent.gameObject.GetComponent<EnemyCarSpeed>().enabled=true;
		}
		if (speed <= 5) {
						yield break;
				}
		float savedSpeed = speed;
		speed = speed - 2;
		yield return new WaitForSeconds(0.8f);
		speed = savedSpeed;

	}
	public float GetSpeed(){
		return speed;
	}
}
