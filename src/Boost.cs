/*
 * Each frame, drives a boost from the ClickEvents.Boost flag and a "boost" charge stored in
 * PlayerPrefs. While both allow it, the object surges forward and drains the charge; otherwise the
 * charge refills toward 1. A display value climbs or decays by 0.2 per frame, kept between 0 and
 * 100.
 */
using UnityEngine;
using UnityEngine.UI;
public class Boost : MonoBehaviour
{
    public GameObject player;
    Animator anim;
    public Text boosto;
    float boostval;
    public GameObject parts;
    void Start()
    {
        anim = player.GetComponent<Animator>();
    }
    void Update()
    {
        if (ClickEvents.Boost && PlayerPrefs.GetFloat("boost") > 0)
        {
            parts.SetActive(true);
            anim.SetBool("trick1", true);
            // Draining deltaTime / 3 per frame empties a full charge of 1 in about three seconds.
            PlayerPrefs.SetFloat("boost", PlayerPrefs.GetFloat("boost") - Time.deltaTime / 3);
            transform.Translate(Vector3.forward * 100 * Time.deltaTime);
            boostval += 0.2f;
            if (boostval > 100)
            {
                boostval = 100;
            }
		} else
        {
            parts.SetActive(false);
            boostval -= 0.2f;
            if (boostval < 0)
            {
                boostval = 0;
            }

            anim.SetBool("trick1", false);
            if(PlayerPrefs.GetFloat("boost") < 1)
            {
                PlayerPrefs.SetFloat("boost", PlayerPrefs.GetFloat("boost") + Time.deltaTime / 3);
                // Because the flag is cleared here, once the charge reaches 0 the player must
                // press again to resume.
                ClickEvents.Boost = false;
            }
            Time.timeScale = 1.0f;
        }

        int dis = Mathf.CeilToInt(boostval);
        boosto.text = dis.ToString();

    }
}
