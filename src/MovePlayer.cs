using UnityEngine;

/// <summary>
/// Steers the plane sideways from a one-finger drag.
/// </summary>
public class MovePlayer : MonoBehaviour 
{
	
	public GameObject plane;
	private float speed = 0.0005f;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.touchCount > 0)
		{
			if (Input.GetTouch(0).phase == TouchPhase.Moved)
			{
				Vector3 v = Input.GetTouch(0).deltaPosition;
				// Dragging right moves the plane along negative local x; a 100-pixel drag moves it
				// 0.05 units.
				plane.transform.Translate(-v.x * speed, 0, 0 );
			}
		}
	}
}
