using UnityEngine;
using UnityEngine.UI;

public class countdown : MonoBehaviour {
	public Text count;
	public Image Bgimg;
	int dec;
	// Use this for initialization
	void Start () {
		dec = 3;
		InvokeRepeating ("Decrease", 1f, 1f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Ticks show 2, 1 and "GO!", then the fourth tick hides the display and stops.
	/// </summary>
	void Decrease(){
		dec --;
		count.text = dec.ToString ();
		if (dec == 0) {
			count.text="GO!";
		}
		if(dec<0){
			Bgimg.enabled = false;
			count.enabled =false;
			CancelInvoke();
		}

	}
}
