using UnityEngine;

public class getBikerText : MonoBehaviour {
	
	public Material[] BikeMat;
	string selectedbiker;
	// Use this for initialization
	void Start () {
		selectedbiker = PlayerPrefs.GetString ("SelectedBiker");
		// Trim strips these characters from both ends, so "Biker 03" gives 3 and uses BikeMat[2].
		int i = int.Parse(selectedbiker.Trim(new char[8] {'B','i','k','e','r',' ', '0', '0' }));
		renderer.material = BikeMat [i - 1];
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
