/*
 * Fills a results screen from score texts. Start shows the incremented level number, then MyUpdate
 * runs every half second. Each run copies and totals the scores, saves the level and coin counts
 * to PlayerPrefs, and awards gems by level when the total passes a threshold that grows each time
 * it is passed.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ResultScores : MonoBehaviour
{
    public Text DTScore;
    public Text Scrdtscore;
    public Text Coinscore;
    public Text ScrCoinScore;
    public Text TotalVal;
    public Text LevelVal;
    public Text LevelTitle;
    public Text LevelCheck;
    public int levelvalue;
    public Text onetimepref;
    public Text newone;
    public Text gemsscr;
    public int gems;
    public int newoneint;
    public bool trueandfalse = true;
    public int onetime;
    /// <summary>
    /// Static, so all instances share it and nothing here resets it; each time it is passed it
    /// grows 1.5 times: 1000, 1500, 2250, 3375.
    /// </summary>
    [NonSerialized] public static int levelStartValue = 1000;
    
    public virtual void Start(){
        LevelTitle.gameObject.SetActive(false);
        // The text must hold an integer or int.Parse throws; for example, "4" becomes 5, which is
        // shown in both onetimepref and LevelVal.
        newoneint = int.Parse(newone.text);
        newoneint ++;
        LevelTitle.gameObject.SetActive(true);
        onetimepref.text = newoneint.ToString();
        LevelVal.text = onetimepref.text;
        InvokeRepeating("MyUpdate", 0.5f, 0.5f);
    }
    
    public virtual void Update(){
    }
    
    public virtual void MyUpdate(){
        PlayerPrefs.SetInt("LevelName", levelvalue);
        Scrdtscore.text = DTScore.text;
        ScrCoinScore.text = Coinscore.text;
        var lvlsgamecheck = double.Parse(LevelCheck.text);
        var scrcoinscore = double.Parse(ScrCoinScore.text);
        var scrscore = double.Parse(Scrdtscore.text);
        // Each coin is worth 50 points, so a score of 200 with 3 coins totals 350.
        var total = scrscore + scrcoinscore * 50;
        TotalVal.text = total.ToString();
        Debug.Log(Coinscore);
        var coinscore = int.Parse(Coinscore.text);
        PlayerPrefs.SetInt("NCOINS", coinscore);
        if (total > levelStartValue){
            levelStartValue = (int)(levelStartValue * 1.5f);
            // levelvalue increments only after the threshold is passed, and gems follow only if
            // the new value exceeds the number in LevelCheck.
            if (++levelvalue > lvlsgamecheck){
                Debug.Log(lvlsgamecheck + "<" + levelvalue);
                Debug.Log(lvlsgamecheck);
                // Gems are bracketed by newoneint: 1 gives 2, 2 to 5 give 3, 6 to 10 give 4, 11 to
                // 15 give 6, 16 to 19 give 8 and 20 gives 10; any other value leaves gems and its
                // text unchanged.
                if (newoneint == 1){
                    gems = 2;
                    gemsscr.text = gems.ToString();
                }
                else if (newoneint > 1 && newoneint <= 5){
                    gems = 3;
                    gemsscr.text = gems.ToString();
                }
                else if (newoneint > 5 && newoneint <= 10){
                    gems = 4;
                    gemsscr.text = gems.ToString();
                }
                else if (newoneint > 10 && newoneint <= 15){
                    gems = 6;
                    gemsscr.text = gems.ToString();
                }
                else if (newoneint > 15 && newoneint <= 19){
                    gems = 8;
                    gemsscr.text = gems.ToString();
                }
                else if (newoneint == 20){
                    gems = 10;
                    gemsscr.text = gems.ToString();
                }
            }
        }
    }
}
