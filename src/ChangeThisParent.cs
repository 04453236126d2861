/*
 * Five seconds after start, reparents this object to its grandparent unless it is tagged Enemy6.
 */
using UnityEngine;

public class ChangeThisParent : MonoBehaviour {
	// Use this for initialization
	void Start () {
		Invoke("ChangeParent",5f);
	}
	void ChangeParent()
	{
		if(this.gameObject.tag=="Enemy6")
		{
			return;
		}
		this.transform.parent=this.transform.parent.transform.parent;
	}
}
