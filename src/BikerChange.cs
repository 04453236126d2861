/*
 * Runs a biker picker in which one Player object is active at a time and the left and right
 * handlers step through them with wraparound. Each step refreshes the name label, the price and
 * which of the three Buy_select panels is shown. Ownership and the current choice persist in
 * PlayerPrefs under "BikerName" plus the biker name and under "SelectedBiker". BuyBtn spends from
 * the coin count read once in Start and writes the new balance to "MainCoins".
 */
using UnityEngine;
using UnityEngine.UI;

public class BikerChange : MonoBehaviour {
    public GameObject[] Player;
    public bool bought;
    /// <summary>
    /// Index of the biker on show. Together with max it bounds the wraparound, so max must be a
    /// valid index into Player.
    /// </summary>
    public int Playerindex;
    public int max;
    public Text Playertxt;
    public Text buyvals;
    public Text Coinsvals;
    int coinval;
    string checker;
    /// <summary>
    /// Three panels: element 0 is shown for a biker not yet bought, 1 for one bought but not
    /// selected, and 2 for the selected one.
    /// </summary>
    public GameObject[] Buy_select;
    public GameObject tutorial;

    string name;
    int buyval;

    void Start()
    {
        Player[0].SetActive(true);
        // The name comes from Player[0], while the price below uses whatever value Playerindex
        // holds at start.
        name = Player[0].gameObject.name;
        Playertxt.text = name;
        coinval = PlayerPrefs.GetInt("MainCoins");
        Debug.Log(coinval);
        // Price rises by 630 per position: index 0 costs 630, and index 2 costs (2 + 1) * 630 =
        // 1890.
        buyval = (Playerindex + 1) * 630;
        buyvals.text = buyval.ToString();
        string CheckBuy = PlayerPrefs.GetString("BikerName" + name);
        string CheckSelect = PlayerPrefs.GetString("SelectedBiker");
        Buy_select[0].SetActive(false);
        Buy_select[1].SetActive(false);
        // Selection is checked before ownership, so a selected biker shows panel 2 even though it
        // is also bought. Any stored value other than name plus "true" counts as not bought.
        if (CheckSelect == Player[0].gameObject.name)
        {
            Buy_select[2].SetActive(true);
            Buy_select[0].SetActive(false);
            Buy_select[1].SetActive(false);
        }
        else if (CheckBuy == name + "true")
        {
            Buy_select[0].SetActive(false);
            Buy_select[1].SetActive(true);
            Buy_select[2].SetActive(false);
        }
        else
        {
            Buy_select[1].SetActive(false);
            Buy_select[0].SetActive(true);
            Buy_select[2].SetActive(false);
        }

	}
	void Update () {
		
	}

    public void RightClick()
    {
        Player[Playerindex].SetActive(false);
        // Steps to the previous biker, wrapping from 0 to max. The rest repeats Start's label,
        // price and panel refresh for the new index.
        Playerindex--;
        if (Playerindex < 0)
        {
            Playerindex = max;
        }
        Player[Playerindex].SetActive(true);
        name = Player[Playerindex].gameObject.name;
        Playertxt.text = name;
        buyval = (Playerindex + 1)* 630;
        buyvals.text = buyval.ToString();
        string CheckBuy = PlayerPrefs.GetString("BikerName" + name);
        string CheckSelect = PlayerPrefs.GetString("SelectedBiker");

        if (CheckSelect == Player[Playerindex].gameObject.name)
        {
            Buy_select[0].SetActive(false);
            Buy_select[1].SetActive(false);
            Buy_select[2].SetActive(true);
        }
        else if (CheckBuy == name + "true")
        {
            Buy_select[0].SetActive(false);
            Buy_select[1].SetActive(true);
            Buy_select[2].SetActive(false);
        }
        else
        {
            Buy_select[1].SetActive(false);
            Buy_select[0].SetActive(true);
            Buy_select[2].SetActive(false);
        }
    }
    public void LeftClick()
    {
 
        Player[Playerindex].SetActive(false);
        // Steps to the next biker, wrapping from max back to 0, then refreshes the same way as
        // RightClick.
        Playerindex++;
        if (Playerindex > max)
        {
            Playerindex = 0;
        }
        Player[Playerindex].SetActive(true);
        buyval = (Playerindex + 1) * 630;
        buyvals.text = buyval.ToString();
        name = Player[Playerindex].gameObject.name;
        Playertxt.text = name;
        string CheckBuy = PlayerPrefs.GetString("BikerName" + name);
        string CheckSelect = PlayerPrefs.GetString("SelectedBiker");

        if (CheckSelect == Player[Playerindex].gameObject.name)
        {
            Buy_select[0].SetActive(false);
            Buy_select[1].SetActive(false);
            Buy_select[2].SetActive(true);
        }
        else if (CheckBuy == name + "true")
        {
            Buy_select[0].SetActive(false);
            Buy_select[1].SetActive(true);
            Buy_select[2].SetActive(false);
        }
        else
        {
            Buy_select[1].SetActive(false);
            Buy_select[0].SetActive(true);
            Buy_select[2].SetActive(false);
        }
    }
    public void BuyBtn()
    {
        // Having exactly the price is enough to buy.
        if (coinval >= buyval)
        {
            // A purchase both marks the biker as owned and makes it the selection. When coins fall
            // short, nothing changes and no message is shown here.
            int newbuy = coinval - buyval;
            coinval = newbuy;
            PlayerPrefs.SetString("BikerName" + name, name + "true");
            PlayerPrefs.SetString("SelectedBiker", name);
            Debug.Log(PlayerPrefs.GetString("SelectedBiker"));
            Debug.Log(PlayerPrefs.GetString("BikerName" + name));
            Coinsvals.text = newbuy.ToString();
            PlayerPrefs.SetInt("MainCoins", newbuy);
            Buy_select[0].SetActive(false);
            Buy_select[1].SetActive(false);
            Buy_select[2].SetActive(true);
            // Advances the tutorial from "BuyBiker" to "BuyBike" only while no "Tutorial" key
            // exists. Buy_Handler waits for "BuyBike" before showing its next step.
            if (PlayerPrefs.GetString("BuyTutorial") == "BuyBiker" && (!PlayerPrefs.HasKey("Tutorial")))
            {
                PlayerPrefs.SetString("BuyTutorial", "BuyBike");
                Debug.Log(PlayerPrefs.GetString("BuyTutorial"));
                tutorial.SetActive(true);
            }

        }
    }
    public void SelectBtn()
    {
        PlayerPrefs.SetString("SelectedBiker", name);
        Debug.Log(PlayerPrefs.GetString("SelectedBiker"));
        Buy_select[0].SetActive(false);
        Buy_select[1].SetActive(false);
        Buy_select[2].SetActive(true);
    }
}
