using UnityEngine;

public class OPenChilds : MonoBehaviour {
	public GameObject[] OpenPanels;
	// Use this for initialization
	void Start () {
		ads.instance.ACTIVE_ins(); 
		AndroidAdMobBanner.instance.ShowBanner ();
		// Panels open 0.3 seconds after the ad calls.
		Invoke ("OpennPanels", .3f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OpennPanels(){
		// Opens only the first two panels, so OpenPanels needs at least two entries.
		for (int i = 0; i <= 1; i++) {
			OpenPanels[i].SetActive(true);
			}
		}
}
