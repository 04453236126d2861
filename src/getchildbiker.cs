using UnityEngine;

public class getchildbiker : MonoBehaviour {
	public GameObject Biker1,Biker2;
	GameObject go;
	public int Bikerint;
	// Use this for initialization
	void Start () {
		string G = PlayerPrefs.GetString("SelectedBiker");
		Debug.Log(G);
		// "Biker 4" parses as 4. Numbers 1, 4, 5, 7 and 9 use Biker1, and all others use Biker2.
		int a = int.Parse(G.TrimStart(new char[6] {'B','i','k','e','r',' '}));


			if(a==1 || a==4 || a==5 ||a==7 || a==9)
		{
			Biker1.SetActive(true);
		}
		else 
		{
			Biker2.SetActive(true);
		}
	}
	// Update is called once per frame
	void Update () {

	}
}
