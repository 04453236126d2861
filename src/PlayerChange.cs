/*
 * Shows one Player object at a time. RightClick steps the index down and LeftClick steps it up,
 * wrapping between 0 and max.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerChange : MonoBehaviour {
	
	public GameObject[]Player;
	public int Playerindex, max;
	public Text bike;
	// Use this for initialization
	void Start () {
		 
		Player[0].SetActive (true);
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void RightClick(){
		Player [Playerindex].SetActive (false);
		Playerindex--;
		if(Playerindex < 0)
		{
			// max must be the last valid index: with five players it is 4, so stepping below 0
			// shows Player[4].
			Playerindex = max;
				}
		Player [Playerindex].SetActive (true);
			Debug.Log (Playerindex);
	}
	public void LeftClick(){
		Player[Playerindex].SetActive(false);
		Playerindex++;
				if (Playerindex > max) {
						Playerindex = 0;
				}
		Player[Playerindex].SetActive(true);
	}
}
