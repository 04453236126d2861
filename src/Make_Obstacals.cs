/*
 * Repeatedly warns of and spawns one obstacle prefab, picked at random in Awake. Start schedules
 * run, and WorkNow plays a marker sequence, instantiates the prefab under this object and then
 * calls Start to schedule the next cycle.
 */
using UnityEngine;
using System.Collections;

public class Make_Obstacals : MonoBehaviour {

	public GameObject[] obs;

	public Transform Spawner;
	public GameObject[] Mark;
	public float FirstTimer;
	public float EndTimer;
	private int i ;

	void  Awake (){
	

		// The index is picked once; because the integer Range excludes its upper bound, it runs
		// from 0 to obs.Length minus one.
		i = Random.Range(0,obs.Length);


			}


	void  Start (){
				
		InvokeRepeating("run",FirstTimer,EndTimer);	
	}
	
	void run (){
		StartCoroutine("WorkNow");
		}
	

	IEnumerator  WorkNow ()
	{
		// Stops the repeat so each cycle runs once; the Start call at the end schedules the next
		// one.
		CancelInvoke();
		
		if(Spawner.transform.childCount>0)
		{
			Spawner.transform.GetChild(0).transform.parent=base.transform.parent.transform.parent;
		}
		// Returning here skips the Start call, so spawning stops for good.
		if(Spawner.transform.childCount>0 && Spawner.GetChild(0).gameObject.tag=="Enemy6")
		{
			yield break;
		}
	



		if(i==0)
		{
			Spawner.gameObject.SetActive(false);
				// The spawn comes 9 s in: a 4 s pause, then 5 s of marker flashes.
				yield return new WaitForSeconds(4f);
			Mark[0].SetActive(true);
			yield return new WaitForSeconds(1f);
			Mark[0].SetActive(false);
			yield return new WaitForSeconds(1f);
			Mark[1].SetActive(true);
			yield return new WaitForSeconds(1f);
			Mark[1].SetActive(false);
			yield return new WaitForSeconds(1f);
			Mark[2].SetActive(true);
			yield return new WaitForSeconds(1f);
			Mark[2].SetActive(false);
			GameObject ren = Instantiate(obs[i],transform.position,transform.rotation) as GameObject;
			ren.transform.parent = transform;
			
			
		}
		if(i==1)
		{
			Spawner.gameObject.SetActive(false);
			yield return new WaitForSeconds(4f);
			Mark[3].SetActive(true);
			yield return new WaitForSeconds(1f);
			Mark[3].SetActive(false);
			yield return new WaitForSeconds(1f);
			Mark[3].SetActive(true);
			yield return new WaitForSeconds(1f);
			Mark[3].SetActive(false);
			yield return new WaitForSeconds(1f);
			Mark[3].SetActive(true);
			yield return new WaitForSeconds(1f);
			Mark[3].SetActive(false);
			GameObject ren = Instantiate(obs[i],transform.position,transform.rotation) as GameObject;
			ren.transform.parent = transform;
		}

		yield return new WaitForSeconds(4f);
		Spawner.gameObject.SetActive(true);
		Start();
	}
	


}
