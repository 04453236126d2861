/*
 * Reads the stored "SelectedBiker" name and takes the number after "Biker ". It activates Biker1
 * for 1, 4, 5, 7 or 9, and Biker2 otherwise.
 */
using UnityEngine;

public class getchildbiker : MonoBehaviour {
	public GameObject Biker1,Biker2;
	GameObject go;
	public int Bikerint;
	// Use this for initialization
	void Start () {
		string selectedBiker = PlayerPrefs.GetString("SelectedBiker");
		Debug.Log(selectedBiker);
		// int.Parse throws if anything but digits remains after trimming, such as an empty or
		// missing name.
		int bikerNumber = int.Parse(selectedBiker.TrimStart(new char[6] {'B','i','k','e','r',' '}));


			if(bikerNumber==1 || bikerNumber==4 || bikerNumber==5 ||bikerNumber==7 || bikerNumber==9)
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
