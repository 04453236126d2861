/*
 * Exposes four movement flags to the inspector, and every method body is empty.
 */
using UnityEngine;

public class BossMove : MonoBehaviour {

    public bool left, back;

    public bool moveleft;
    public bool movfwd;
	void Start ()
    {
	}
	void AnimateBack ()
    {
    }
	void Animate ()
    {
    }
	void Update ()
    {
    }
}
