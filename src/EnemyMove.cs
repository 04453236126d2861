using UnityEngine;

/// <summary>
/// Moves an enemy toward the player, the way the track and enemy bullets travel, at speed units per
/// second; the spawner adds the level's bonus through IncSpeed.
/// </summary>
public class EnemyMove : MonoBehaviour {
	public float speed;

	void Update () {
		transform.Translate(Vector3.back * Time.deltaTime * speed);
	}

	public void IncSpeed (float amount) {
		speed += amount;
	}
}
