using UnityEngine;

/// <summary>
/// Only the type of ApplyDam's and ApplyDamBoss's unused dessound field; it has no members.
/// </summary>
public class FingerMoveCsharp : MonoBehaviour {
}
