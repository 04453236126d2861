using UnityEngine;

public class getBikerText : MonoBehaviour {
	
	public Material[] BikeMat;
	string selectedbiker;
	// Use this for initialization
	void Start () {
		selectedbiker = PlayerPrefs.GetString ("SelectedBiker");
		// TrimStart strips these characters from the front only, so "Biker 03" gives 3 and uses
		// BikeMat[2], and "Biker 10" keeps its last zero.
		int i = int.Parse(selectedbiker.TrimStart(new char[8] {'B','i','k','e','r',' ', '0', '0' }));
		renderer.material = BikeMat [i - 1];
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
