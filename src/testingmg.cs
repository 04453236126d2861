using UnityEngine;
using UnityEngine.UI;

public class testingmg : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Logs the stored main gun level. A missing key logs 0.
        int n =
        PlayerPrefs.GetInt("MainGunLevelInt");
        Debug.Log(n);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
