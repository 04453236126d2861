using UnityEngine;

/// <summary>
/// Run-wide state: Boost is on while a speed pickup lasts (CollectiblesCS.Speed_Boost), and the
/// track and the distance score read it. The boost button's flag is ClickEvents.Boost.
/// </summary>
public class GameManager : MonoBehaviour {
	public static bool Boost;
}
