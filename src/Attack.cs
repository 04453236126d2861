/*
 * Handles a player's attack button. AttackNow disables the button and starts CheckWayToAttack on
 * the bike's Attack component. From the bike's position, that coroutine casts rays right and left,
 * and it damages any "Bot" within 10 units through Animate. After two seconds it resets the
 * animations and re-enables its button.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Attack : MonoBehaviour {
	private Animator anim;
	private Attack bikeAttack;
	public Button btn;
	public GameObject Bike;

	void Start () {
		bikeAttack = Bike.GetComponent<Attack> ();
	}

	public void AttackNow(){
		btn = GetComponent<Button>();
			btn.interactable = false;

			// Started by name on the bike's component, so the rays below come from the bike's
			// transform.
			bikeAttack.StartCoroutine ("CheckWayToAttack");
	}

	IEnumerator CheckWayToAttack(){
		anim = GetComponent<Animator> ();
				// The rays start 3 units above the object; their 40-unit length is only drawn in
				// the Scene view.
				Debug.DrawRay (new Vector3 (transform.position.x, transform.position.y + 3, transform.position.z), new Vector3 (40, 0, 0), Color.green);
				Debug.DrawRay (new Vector3 (transform.position.x, transform.position.y + 3, transform.position.z), new Vector3 (-40, 0, 0), Color.green);
		
				RaycastHit hitRight;
				// Raycast with no max distance is unbounded, so the 10-unit range comes only from
				// the distance check.
				if (Physics.Raycast (new Vector3 (transform.position.x, transform.position.y + 3, transform.position.z), new Vector3 (40, 0, 0), out hitRight) && hitRight.transform.tag == "Bot" && hitRight.distance<=10) {
					anim.SetBool ("kick", true);
					hitRight.transform.gameObject.GetComponent<Animate> ().StartCoroutine ("DamageRight");
				}
		
				RaycastHit hitLeft;
				// Both sides are checked independently, so one call can kick right and punch left.
				if (Physics.Raycast (new Vector3 (transform.position.x, transform.position.y + 3, transform.position.z), new Vector3 (-40, 0, 0), out hitLeft)) {
						Debug.Log ("Hit Left ObjectDistance : " + hitLeft.distance +" Name :  "+ hitLeft.transform.name);
					if(hitLeft.transform.tag == "Bot" && hitLeft.distance <=10)
					{
					anim.SetBool ("punch", true);
					
					hitLeft.transform.gameObject.GetComponent<Animate> ().StartCoroutine ("DamageLeft");
						}
				}
		
		

			// The button stays disabled and the pose held for 2 seconds.
			yield return new WaitForSeconds (2);
		anim.SetBool ("punch", false);
		anim.SetBool ("kick", false);

		btn.interactable = true;
	}
}
