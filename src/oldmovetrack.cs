/*
 * Moves the object backwards each frame at a speed that grows by 0.23 every second until it passes
 * 6.5.
 */
using UnityEngine;

public class oldmovetrack : MonoBehaviour
{
    public float speed = 3f;
    bool truefalse = true;
    bool trueorfalse;
    bool speedtrue;
    float inc;
    private AmplifyMotionEffect speedeffect;
    // Use this for initialization
    void Start()
    {
        trueorfalse = false;
        InvokeRepeating("SpeedInc", 1, 1);
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.back * Time.deltaTime * (speed + (inc * 1.1f)));
        if (trueorfalse)
        {
            inc = inc + Time.deltaTime * 0.1f;
        }
        else if (!trueorfalse && inc > 0)
        {
            inc = inc - Time.deltaTime - 0.1f;
        }
    }
    void SpeedInc()
    {
        speed = speed + 0.23f;
        // From 3, the sixteenth increase gives 6.68, the first value above 6.5, and CancelInvoke
        // then stops further increases.
        if (speed > 6.5f)
        {
            CancelInvoke();
        }
    }

}
