/*
 * Shows a level-up or mission-complete panel when saved progress in PlayerPrefs exceeds the copy
 * stored at the last notification. Awake seeds those copies, and Start compares, shows at most one
 * panel and updates the copy.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Notification_Levelup : MonoBehaviour {
    public GameObject Level_up_panel;
    public GameObject Mission_Done_panel;

    void Awake()
    {
        if (!PlayerPrefs.HasKey("Lvl_noti"))
        {

            if (PlayerPrefs.HasKey("FinalLevel"))
            {
                PlayerPrefs.SetInt("Lvl_noti", PlayerPrefs.GetInt("FinalLevel"));
            }
            else
                Debug.Log("Level Not Available you Need to play game First");

        }
        if (!PlayerPrefs.HasKey("Get_Mission_cmp"))
        {
            if (PlayerPrefs.HasKey("Mission_cmp"))
                PlayerPrefs.SetInt("Get_Mission_cmp", PlayerPrefs.GetInt("Mission_cmp"));
            else
            {
                PlayerPrefs.SetInt("Get_Mission_cmp", 0);
                PlayerPrefs.SetInt("Mission_cmp", 0);

            }
        }

    }
    // Use this for initialization
    void Start()
    {


        // Example: Lvl_noti 3 and FinalLevel 4 shows the panel and stores 4, so the next load
        // shows nothing.
        if (PlayerPrefs.HasKey("Lvl_noti") && PlayerPrefs.HasKey("FinalLevel") && PlayerPrefs.GetInt("Lvl_noti") < PlayerPrefs.GetInt("FinalLevel"))
        {
            Level_up_panel.SetActive(true);
            PlayerPrefs.SetInt("Lvl_noti", PlayerPrefs.GetInt("FinalLevel"));
            
        }
       
        // The mission panel is skipped while the level-up panel is active; its counter stays
        // behind and is compared again on a later load.
        if (PlayerPrefs.HasKey("Get_Mission_cmp") && PlayerPrefs.HasKey("Mission_cmp") && Level_up_panel.activeInHierarchy == false &&PlayerPrefs.GetInt("Get_Mission_cmp") < PlayerPrefs.GetInt("Mission_cmp"))
        {
            Mission_Done_panel.SetActive(true);
            PlayerPrefs.SetInt("Get_Mission_cmp", PlayerPrefs.GetInt("Mission_cmp"));
           
        }
    }

    
}
