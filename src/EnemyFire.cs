/*
 * Fires volleys from MainGun on a timer set in Start, and re-enables itself when hit by an
 * ActiveFire object.
 */
using UnityEngine;
using System.Collections;

public class EnemyFire : MonoBehaviour {
	
	private bool fireBullet;
	public GameObject newBullet;
	public GameObject MainGun;
	// Use this for initialization
	void Start () {
	
		// Scenes with build index 4 to 8 wait 5 s and then repeat every 1.2 s; other scenes wait 1
		// s and repeat every 2 s.
		if(Application.loadedLevel==4 || Application.loadedLevel==5 || Application.loadedLevel==6 || Application.loadedLevel==7 || Application.loadedLevel==8)
		{
		InvokeRepeating("firestart",5f,1.2f);
		}
		else
		{
			InvokeRepeating("firestart",1f,2f);
		}
	}
	// Update is called once per frame
	void Update () {
	}
	void OnCollisionEnter(Collision activefire)
	{
			Debug.Log("active");
		if(activefire.gameObject.tag=="ActiveFire")
		{
			GetComponent<EnemyFire>().enabled=true;
		}
	}
	void firestart()
	{
		
			StartCoroutine("fire");
			
	}
	IEnumerator fire()
	{
		// Each volley fires six bullets 0.1 s apart, each pushed along negative Z.
		for(int i=0;i<=5;i++)
		{
		GameObject bullet=(GameObject)Instantiate(newBullet,MainGun.transform.position,Quaternion.identity);
		bullet.rigidbody.AddForce(-Vector3.forward*50f,ForceMode.Force);
		yield return new WaitForSeconds(0.1f);
		}
		}
}
