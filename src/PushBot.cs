/*
 * When a "Bot" collides, moves the bot's parent to this object's x, the player's y, and 50 units
 * behind the player on z.
 */
using UnityEngine;

public class PushBot : MonoBehaviour {

	void OnCollisionEnter(Collision col) {

		if (col.gameObject.tag == "Bot") {
			GameObject player = GameObject.FindGameObjectWithTag("playersbike");
			Vector3 behindPlayer = new Vector3(transform.position.x, player.transform.position.y , player.transform.position.z - 50);
			col.transform.parent.transform.position = behindPlayer;	
		}
	}
}
