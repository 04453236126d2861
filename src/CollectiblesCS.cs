/*
 * Handles pickups and the running distance score during a run. OnTriggerEnter turns tagged objects
 * into coins, magnet and heart timers, or a speed boost. LateUpdate counts those timers down,
 * toggles the matching particles and colliders, and grows the score unless Pause.pause is set.
 * State is mirrored to PlayerPrefs on most frames and triggers, both for this run and for lifetime
 * totals under "AC_" keys.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class CollectiblesCS : MonoBehaviour {
    int CoinScore;
    public float MagTimer;
    float HeartTimer;
    float SpeedTimer;
    int MagnetCount;
    int SpeedCount;
    int HeartCount;
    float scoring;
    public Text scoreText;
    int newscore;
    public GameObject HeartCol;
    public Text CoinVal;
    public GameObject SpeedCollider;
    public GameObject Heartparts;
    public GameObject magparts;
    public GameObject Speedparts;
    public AudioSource CoinsSound;
    int magnetLevel;
    int speedLevel;
    int lifeLevel;
	void Start ()
    {
        AndroidAdMobBanner.instance.HideBanner();
        // Upgrade levels that lengthen the magnet and heart durations set in OnTriggerEnter.
        magnetLevel = PlayerPrefs.GetInt("MAGS");
        speedLevel = PlayerPrefs.GetInt("SPD");
        lifeLevel = PlayerPrefs.GetInt("Life");
    }
	void LateUpdate ()
    {
        if (!Pause.pause)
        {
            //magnet
            if (MagTimer > 0)
            {
                // The "Magnet" flag is rewritten every unpaused frame, so readers of that key see
                // "false" within a frame of the timer expiring.
                PlayerPrefs.SetString("Magnet", "true");
                MagTimer -= Time.deltaTime;
                magparts.SetActive(true);
            }
            else
            {
                magparts.SetActive(false);
                MagTimer = 0;
                PlayerPrefs.SetString("Magnet", "false");
            }
            //boost and score
            if (GameManager.Boost == true)
            {
                Speedparts.SetActive(true);
                SpeedCollider.SetActive(true);
                // Score is added per frame, not per second: 1.1 normally and 0.3 while boosted, so
                // 60 normal frames add 66.
                scoring += 0.3f;
            }
            else
            {
                SpeedCollider.SetActive(false);
                Speedparts.SetActive(false);
                scoring += 1.1f;
            }

            //life
            if (HeartTimer > 0)
            {
                PlayerPrefs.SetString("Heart", "true");
                 HeartCol.SetActive(true);
                HeartTimer -= Time.deltaTime;
                Heartparts.SetActive(true);
            }
            else
            {
                HeartCol.SetActive(false);
                Heartparts.SetActive(false);
                PlayerPrefs.SetString("Heart", "false");
                HeartTimer = 0;
            }

            // Rounded up, so a score of 0.3 already shows 1. The same value is saved to
            // "Dist_pref" every frame.
            newscore = Mathf.CeilToInt(scoring);
            scoreText.text = newscore.ToString();
            Debug.Log("Distance Inc");

            PlayerPrefs.SetInt("Dist_pref", newscore);
        }
    }

    public IEnumerator Speed_Boost()
    {
        // Boost lasts four seconds of scaled time. Overlapping pickups each start their own
        // coroutine, and whichever finishes first sets the flag to false.
        GameManager.Boost = true;
        yield return new WaitForSeconds(4);
        GameManager.Boost = false;
    }
    private void OnTriggerEnter(Collider collision)
    {
        // Lifetime coin total, read before the tag checks and written back after, so coin values
        // add both to it and to the per-run CoinScore.
        int Coins = PlayerPrefs.GetInt("AC_Coins");
        
        if (collision.gameObject.tag == "Enemy")
        {
            Destroy(collision.gameObject);
        }
        if (collision.gameObject.tag == "Magnet")
        {
            MagnetCount += 1;
            PlayerPrefs.SetInt("MagnetCount", MagnetCount);
            // A magnet pickup resets the timer rather than adding to it: level 2 gives 5 + 2 * 3 =
            // 11 seconds.
            MagTimer = 5 + magnetLevel * 3;
            Debug.Log(MagTimer + "Magnettime");
            Destroy(collision.gameObject);

            int ACMag = PlayerPrefs.GetInt("AC_Magnet");
            ACMag++;
            PlayerPrefs.SetInt("AC_Magnet", ACMag);
        }
        if (collision.gameObject.tag == "Heart")
        {
            HeartCount += 1;
            PlayerPrefs.SetInt("HeartCount", HeartCount);
            PlayerPrefs.SetString("Heart", "true");
            HeartTimer = 5 + lifeLevel * 3;
            Destroy(collision.gameObject);

            int ACHeart = PlayerPrefs.GetInt("AC_Heart");
            ACHeart++;
            PlayerPrefs.SetInt("AC_Heart", ACHeart);
        }
        if (collision.gameObject.tag == "Coin1")
        {
            CoinsSound.Play();
            CoinScore = CoinScore + 1;
            Coins++;
            Destroy(collision.gameObject);
        }
        if(collision.gameObject.tag == "Coin5")
        {
            CoinsSound.Play();
            CoinScore = CoinScore + 5;
            Coins+=5;
            Destroy(collision.gameObject);
        }
        if (collision.gameObject.tag == "Coin10")
        {
            CoinsSound.Play();
            CoinScore = CoinScore + 10;
            Coins+=10;
            Destroy(collision.gameObject);
        }
        if(collision.gameObject.tag == "Speed")
        {
            SpeedCount += 1;
            PlayerPrefs.SetInt("SpeedCount", SpeedCount);
            // Started by name, so this string must keep matching the coroutine's method name.
            StartCoroutine("Speed_Boost");
            Destroy(collision.gameObject);
        }
        // Every trigger, including ones with no matching tag, rewrites the displayed coins and all
        // three coin keys.
        CoinVal.text = CoinScore.ToString();
        //ac_coins
        PlayerPrefs.SetInt("AC_Coins", Coins);
        PlayerPrefs.SetInt("Coin_Val", CoinScore);
        PlayerPrefs.SetInt("CoinCount", CoinScore);

    }
}
