using UnityEngine;

public class ShowAdd : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Hides the banner on start; ads.instance must already exist.
		ads.instance.banner.SetActive (false);

	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log (ads.instance.name);
	
	}
}
