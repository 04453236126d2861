/*
 * Holds biker and bike texture arrays, and its Start and Update are empty.
 */
using UnityEngine;

public class BikerTexture : MonoBehaviour {
    public Texture[] thisBikerTexture;
    public Texture[] thisBikeTexture;

	void Start () {
		
	}
	
	void Update () {
		
	}
}
