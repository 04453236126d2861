/*
 * Moves and animates a bot that takes hits. The damage coroutines are started by name from Attack.
 * Each hit pushes the rigidbody, sets the animator's "damage" flag and lowers the shared
 * PlayerPrefs "BOT" value. It also sets a side flag that Update reads to slide the parent object
 * for a moment.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Animate : MonoBehaviour {
	private Animator anim;
	private bool left;
	private bool right;

	public Animate()
	{
		
	}
	void Start(){
		// Every bot that starts resets the shared "BOT" value to 1, so ten hits bring it to about
		// 0.
		PlayerPrefs.SetFloat ("BOT", 1);
		anim=GetComponent<Animator>();
	}
	
	void Update(){
		// While a flag is set, the parent moves 2 units on every frame, so the total shift depends
		// on how many frames fall in the short flag window.
		if (left) {
			transform.parent.transform.Translate(Vector3.left*2);
		} else if (right) {
			transform.parent.transform.Translate(Vector3.right*2);

		}
	}
	IEnumerator DamageLeft(){
		rigidbody.AddForce(Vector3.left * 100);
		GetComponent<Animator> ().SetBool ("damage",true);
		PlayerPrefs.SetFloat ("BOT", PlayerPrefs.GetFloat ("BOT") - 0.1f);
		left = true;
		// The flag stays up for only 0.003 seconds, which bounds the sideways slide.
		yield return new WaitForSeconds (0.003f);
		left = false;
		// The damage animation is kept on for about 0.9 seconds more before it is cleared.
		yield return new WaitForSeconds (0.9f);
		GetComponent<Animator> ().SetBool ("damage",false);
		
	}
	IEnumerator DamageRight(){
		rigidbody.AddForce(Vector3.right * 100);
		GetComponent<Animator> ().SetBool ("damage",true);
		PlayerPrefs.SetFloat ("BOT", PlayerPrefs.GetFloat ("BOT") - 0.1f);
		right = true;
		yield return new WaitForSeconds (0.003f);
		right = false;
		yield return new WaitForSeconds (0.9f);
		GetComponent<Animator> ().SetBool ("damage",false);
		
	}
	void OnCollisionEnter(Collision col){
		if (col.transform.tag == "car") {

			anim.SetBool ("trick1", true);

		}

	}
	/// <summary>
	/// Any collision ending clears "trick1", including one that never set it.
	/// </summary>
	void OnCollisionExit(){
		anim.SetBool ("trick1", false);
	}

}
