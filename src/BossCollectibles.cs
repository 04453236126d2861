/*
 * Counts coins picked up on trigger, worth 1, 5 or 10 by tag, playing a sound and destroying each
 * coin.
 */
using UnityEngine;
using UnityEngine.UI;


public class BossCollectibles : MonoBehaviour {
    int CoinScore;
    public Text CoinVal;
    public AudioSource CoinsSound;
    void Start () {
		
	}
	
	void Update () {
		
	}
    private void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.tag == "Coin1")
        {
            CoinsSound.Play();
            CoinScore = CoinScore + 1;
            Destroy(collision.gameObject);
        }
        if (collision.gameObject.tag == "Coin5")
        {
            CoinsSound.Play();
            CoinScore = CoinScore + 5;
            Destroy(collision.gameObject);
        }
        if (collision.gameObject.tag == "Coin10")
        {
            CoinsSound.Play();
            CoinScore = CoinScore + 10;
            Destroy(collision.gameObject);
        }
        // Runs on every trigger, coin or not, and writes the run total to both "Coin_Val" and
        // "CoinCount".
        CoinVal.text = CoinScore.ToString(); 
        PlayerPrefs.SetInt("Coin_Val", CoinScore);
        PlayerPrefs.SetInt("CoinCount", CoinScore);
    }
}
