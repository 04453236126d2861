/*
 * Turns the parent's AmplifyMotionEffect on one second after this object is enabled, and off as
 * soon as it is disabled.
 */
using UnityEngine;

public class Enablemotion : MonoBehaviour {
	// Use this for initialization
	void OnEnable () {
		Invoke("EnableMotion",1f);
	}
	void EnableMotion()
	{
	this.transform.parent.gameObject.GetComponent<AmplifyMotionEffect>().enabled=true;
	}
	void OnDisable()
	{
	this.transform.parent.gameObject.GetComponent<AmplifyMotionEffect>().enabled=false;
		}
}
