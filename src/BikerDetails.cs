/*
 * Holds panel and name fields for a biker, and every method body is empty.
 */
using UnityEngine;

public class BikerDetails : MonoBehaviour {
    public GameObject[] Buy_Select;
    public string BikerName;
	void Start () {
		
	}
	
	void Update () {
		
	}
    public void buyBiker()
    {

    }
    public void SelectBiker()
    {

    }
}
