/*
 * When this object enters an Enemy, Enemy6 or Boss trigger, it parses its own GUIText as integer
 * damage, applies that damage to the hit object, and then destroys itself.
 */
using UnityEngine;

public class ApplyDamagetoEnemy : MonoBehaviour {

	void OnTriggerEnter (Collider Col)
	{
		if (Col.gameObject.tag == "Enemy" || Col.gameObject.tag == "Enemy6" )
		{
			ApplyDam apply = Col.GetComponent<ApplyDam>();
			apply.ApplyDamage(int.Parse(guiText.text));
			Destroy(gameObject);
			
		}
		if(Col.gameObject.tag == "Boss")
		{
			ApplyDamBoss apply = Col.GetComponent<ApplyDamBoss>();
			apply.ApplyDamage(int.Parse(gameObject.guiText.text));
			Destroy(gameObject);
		}
	}
}
