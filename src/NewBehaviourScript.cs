/*
 * Shows elapsed game time in Tdist each frame and counts coin triggers up in Cdist. Every 3 s it
 * lowers a fuel count starting at 10 and shows it in FVal.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewBehaviourScript : MonoBehaviour {
	public Text Tdist, Cdist,FVal;
	float Score;
	int fuel = 10;
	// Use this for initialization
	void Start () { 
		InvokeRepeating ("Fuel", 3f, 3f);
	}
	
	void OnTriggerEnter(Collider col) { 
		if (col.gameObject.tag == "coin") {
						// int.Parse throws unless Cdist already holds an integer.
						int K = int.Parse (Cdist.text);
						int j = K + 1;
						Cdist.text =j.ToString();
				}
	}

	void LateUpdate(){
		float f = Score + Time.time; 
		Tdist.text = f.ToString ();
	}
	void Fuel(){
		fuel--;
		FVal.text = fuel.ToString ();
	}
}
