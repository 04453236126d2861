/*
 * An empty MonoBehaviour: a component type with no fields or behavior.
 */
using UnityEngine;

public class SaveSelf : MonoBehaviour {
}
