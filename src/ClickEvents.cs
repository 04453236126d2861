/*
 * A static boost flag set and cleared by UI button events and read by Boost.
 */
using UnityEngine;

public class ClickEvents : MonoBehaviour
{
    public static bool Boost;
    public void Click()
    {
        Boost = true;
    }
    public void notClick()
    {
        Boost = false;
    }
}
