/*
 * Runs an armor upgrade shop. Start loads the coins and the stored level from PlayerPrefs, caps
 * the level by ship level and lights the bars, and AuUPGrade spends coins to raise the level by
 * one. The price is always 100 times the next level, and each purchase saves the coins, the level
 * and a status string.
 */
using UnityEngine;
using UnityEngine.UI;
public class ArmorUp : MonoBehaviour{
	public GameObject[] newscoreP; 
	public Text coinsval;
	private int AbuyVal=100;
	public Text Abuyvals;
	public GameObject[] powerbar;
	public int ShipLevel;
	private int lev;
	private int coinvalue;
	private int AULevel;
	private int Aglvl;
	public int amax;
	void  Start ()
	{
		coinvalue=PlayerPrefs.GetInt("MainCoins");
		coinsval.text=coinvalue.ToString();
		Aglvl=PlayerPrefs.GetInt("ArmorGunLevelInt");
		// This is the price of the next step; for example, stored level 2 gives 300.
		AbuyVal=100*(Aglvl+1);
		Abuyvals.text=AbuyVal.ToString();
		ShipLevel=PlayerPrefs.GetInt("PlaneLevel");
		// For ships 0 to 6 the cap equals the number of bar slots shown: 3, 5, 5, 6, 6, 8 and 11.
		if(ShipLevel==0)
		{
			Aglvl=Mathf.Clamp(Aglvl,0,3);
			for(int i=0;i<=2;i++)
			{
			powerbar[i].SetActive(true);
			}
			}
		if(ShipLevel==1)
		{
			Aglvl=Mathf.Clamp(Aglvl,0,5);
			for(int i=0;i<=4;i++)
			{
			powerbar[i].SetActive(true);
			}
			}
		if(ShipLevel==2)
		{
			Aglvl=Mathf.Clamp(Aglvl,0,5);
			for(int i=0;i<=4;i++)
			{
			powerbar[i].SetActive(true);
			}
			}
		if(ShipLevel==3)
		{
			Aglvl=Mathf.Clamp(Aglvl,0,6);
			for(int i=0;i<=5;i++)
			{
			powerbar[i].SetActive(true);
			}
			}
		if(ShipLevel==4)
		{
			Aglvl=Mathf.Clamp(Aglvl,0,6);
			for(int i=0;i<=5;i++)
			{
			powerbar[i].SetActive(true);
			}
			}
		if(ShipLevel==5)
		{
			Aglvl=Mathf.Clamp(Aglvl,0,8);
			for(int i=0;i<=7;i++)
			{
			powerbar[i].SetActive(true);
			}
			}
		if(ShipLevel==6)
		{
			Aglvl=Mathf.Clamp(Aglvl,0,11);
			for(int i=0;i<=10;i++)
			{
			powerbar[i].SetActive(true);
			}
			}
		AULevel=Aglvl;
		// Lights indicators 0 through the level, and the empty catch swallows any index past the
		// array.
		for(int i=0;i<=AULevel;i++)
		{
			try{
				newscoreP[i].SetActive(true);
			}catch{
			}
		}
		// For example, ship 3 at level 4 is stored as 3A4.
		string Ag_Status=ShipLevel+"A"+Aglvl;
		PlayerPrefs.SetString("AgPlaneStates",Ag_Status);
		
		}
	public void  AuUPGrade ()
	{

		coinvalue=PlayerPrefs.GetInt("MainCoins");
		if(ShipLevel==0)
	{
		Aglvl=Mathf.Clamp(Aglvl,0,3);
		amax=3;
	}
		if(ShipLevel==1)
		{
			Aglvl=Mathf.Clamp(Aglvl,0,5);
			amax=5;
		}
		if(ShipLevel==2)
		{
			Aglvl=Mathf.Clamp(Aglvl,0,5);
			amax=5;
		}
		if(ShipLevel==3)
		{
			Aglvl=Mathf.Clamp(Aglvl,0,6);
			amax=6;
		}
		if(ShipLevel==4)
		{
			Aglvl=Mathf.Clamp(Aglvl,0,6);
			amax=6;
		}
		if(ShipLevel==5)
		{
			Aglvl=Mathf.Clamp(Aglvl,0,8);
			amax=8;
		}
		if(ShipLevel==6)
		{
			Aglvl=Mathf.Clamp(Aglvl,0,11);
			amax=11;
		}
	// Buys only when the coins cover the price and the level is below the cap; for example, 350
	// coins at level 2 pays 300 and leaves 50.
	if(coinvalue>=AbuyVal && Aglvl<amax){

	coinvalue=coinvalue-AbuyVal;
	coinsval.text=coinvalue.ToString();
			Aglvl++;
					
			AULevel=Aglvl;
			for(int i=0;i<=AULevel;i++)
			{
				
				try{
					newscoreP[i].SetActive(true);
					
				}catch{}
				
				AbuyVal=100*(Aglvl+1);
				Abuyvals.text=AbuyVal.ToString();
				
			}
			
			// Because the coins covered the price, this only catches a balance of exactly zero.
			if(coinvalue<=0)
			{
				coinvalue=0;
				coinsval.text="0";
			}
			coinsval.text=coinvalue.ToString();
			
			// The coin total, the level that Start reads back and the status string are stored.
			PlayerPrefs.SetInt("MainCoins",coinvalue);
			PlayerPrefs.SetInt("ArmorGunLevelInt",Aglvl);
			string Ag_Status=ShipLevel+"A"+Aglvl;
			PlayerPrefs.SetString("AgPlaneStates",Ag_Status);

			}
		}
}
