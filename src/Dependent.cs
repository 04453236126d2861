using UnityEngine;

public class Dependent : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// These show or hide any given object, so UI button events can pass the panel.
	/// </summary>
	public void OpenPanel(GameObject ThisObject)
	{
		ThisObject.SetActive (true);
	}
	public void ClosePanel(GameObject ThisObject)
	{
		ThisObject.SetActive (false);
	}
}
