using UnityEngine;

public class EnemyScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
	// Game time freezes from the first frame; nothing here restores it.
	Time.timeScale=0;
	}
	
	// Update is called once per frame
	void Update () {

	}
	public void OnEnable()
	{
		
	}
	public void OnDisable()
	{
	}
}
