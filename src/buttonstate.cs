using UnityEngine;

public class buttonstate : MonoBehaviour {


	string buttonst;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Moveobj slows the bike while the value is "Working" and speeds it up otherwise.
	/// </summary>
	public void Brake(){
		buttonst = "Working";
		PlayerPrefs.SetString ("Working", buttonst);
	}
	public void UPBrake(){
		buttonst = "notWorking";
		PlayerPrefs.SetString("Working" , buttonst);
	}
}
