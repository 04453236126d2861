/*
 * Picks the scene ButtonClick loads from the current scene: FirstScene, then GarageStart,
 * BikerSelection, BikeSelection and back to FirstScene. If "Tutorial" is stored, it shows the
 * first two next objects; otherwise the animation appears after 0.5 s. btnclick is static, so it
 * persists across loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class TutorialHandle : MonoBehaviour {
	public Text Tutorialtxt;
	static public int btnclick;
	public GameObject animation;
	string scenechange;
	public GameObject[] next;
	// Use this for initialization
	void Start () {
		if(PlayerPrefs.HasKey("Tutorial")){
					
			// The empty catch silently skips activation when next is null or shorter than two.
			try{next[0].SetActive(true);
				next[1].SetActive(true);}catch{	}
		}
		
		if(Application.loadedLevelName == "FirstScene"){
		 scenechange = "GarageStart";

		}
		if(Application.loadedLevelName == "GarageStart"){
			PlayerPrefs.SetString("BuyTutorial" , "BuyBiker");
		    scenechange = "BikerSelection";
		}
		if(Application.loadedLevelName == "BikerSelection"){
			
			scenechange = "BikeSelection";

		}
		if(Application.loadedLevelName == "BikeSelection"){
			
			scenechange = "FirstScene";
		}
		if(!PlayerPrefs.HasKey("Tutorial"))
		{
			Invoke("TutorialOn",0.5f);

		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void ButtonClick(){

		btnclick ++;
		Debug.Log (btnclick);
		Application.LoadLevel (scenechange);
	}

	void TutorialOn(){
			animation.SetActive(true);
	}
}
