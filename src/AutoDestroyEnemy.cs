/*
 * Removes its object speed seconds after Start, regardless of gameplay.
 */
using UnityEngine;

public class AutoDestroyEnemy : MonoBehaviour 
{
public float speed = 7;
	void Start () 
	{
			
		Destroy(gameObject, speed);
	
	}
	

}
