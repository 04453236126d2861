/*
 * Toggles the game between paused and running through a static flag and Time.timeScale, with a
 * 3-2-1 countdown shown before play resumes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Pause : MonoBehaviour
{

    public static bool pause;
    public GameObject pause_panel;
    public GameObject btn_Play;
    public Text txt_Time;

    public IEnumerator Pause_press()
    {
        Debug.Log("Pause");
        if(pause)
        {
            btn_Play.SetActive(false);
            // WaitForSeconds uses scaled time, so at a scale of 0.01 each 0.01-second wait lasts
            // about one real second.
            Time.timeScale = 0.01f;
            yield return new WaitForSeconds(0.01f);
            txt_Time.text = "3";
            yield return new WaitForSeconds(0.01f);
            txt_Time.text = "2";
            yield return new WaitForSeconds(0.01f);
            txt_Time.text = "1";
            yield return new WaitForSeconds(0.01f);
            // Resets the label to 3 for the next countdown.
            txt_Time.text = "3";
            btn_Play.SetActive(true);
            pause = false;
            pause_panel.SetActive(false);
            Time.timeScale = 1f;
        }
        else
        {
            pause_panel.SetActive(true);
            Time.timeScale = 0f;
            pause = true;
            yield return true;
        }
                 
        
    }
    public void Call_Method()
    {
        // Started by name, so the string must match the coroutine's method name.
        StartCoroutine("Pause_press");
    }
   
}
