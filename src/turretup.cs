/*
 * Runs a turret-gun upgrade screen: Start loads coins, the saved upgrade level and the ship tier
 * from PlayerPrefs, caps the level by tier, lights power bars and level indicators, and shows the
 * price. TurGunUPGrade spends coins to raise the level by one when affordable and below the tier's
 * cap. It then saves coins, the level and a combined tier-and-level string. The price is 100 times
 * (level + 1), recomputed after each purchase.
 */
using UnityEngine;
using UnityEngine.UI;
public class turretup : MonoBehaviour {

/// <summary>
/// Level indicators; entries 0 through the current level are activated.
/// </summary>
public	GameObject[] TGnewscoreP;
 public Text coinsval;
 private int  lev;
 private int coinvalue;

	private int TurGunUg;
	private int tglvl;
	private int buyVal=100;
	public Text buyvals;
	private int newtbuyval;
	public 	int ShipLevel;
/// <summary>
/// Must hold at least as many entries as the tier's cap, up to 11, because Start indexes it without
/// a guard.
/// </summary>
public GameObject [] powerbar;
private int tmax;



		void Start()
			{
			
					
				coinvalue = PlayerPrefs.GetInt("MainCoins");					
					coinsval.text = coinvalue.ToString();	
					
			tglvl = PlayerPrefs.GetInt("TurretGunLevelInt");
		
					// Priced from the stored level before tier clamping; level 2 costs 100*(2+1) =
					// 300.
					buyVal=100*(tglvl+1);
					buyvals.text = buyVal.ToString();
					
					
			ShipLevel=PlayerPrefs.GetInt("PlaneLevel");
			
					// Caps by tier are 0→3, 1–2→5, 3–4→6, 5→8 and 6→11, and the number of power bars
					// shown equals the cap.
					if(ShipLevel==0){
						tglvl=Mathf.Clamp(tglvl,0,3);					
						for(int i=0;i<=2;i++){
						powerbar[i].SetActive(true);
							}
						}
					if(ShipLevel==1){
						tglvl=Mathf.Clamp(tglvl,0,5);					
						for(int i=0;i<=4;i++){
							powerbar[i].SetActive(true);
							}					
						}
					if(ShipLevel==2){
						tglvl=Mathf.Clamp(tglvl,0,5);						
							for(int i=0;i<=4;i++){
							powerbar[i].SetActive(true);
							}	
						}
				
					if(ShipLevel==3){
						tglvl=Mathf.Clamp(tglvl,0,6);					
						for(int i=0;i<=5;i++){
							powerbar[i].SetActive(true);
							}	
						}
		
					if(ShipLevel==4){
						tglvl=Mathf.Clamp(tglvl,0,6);					
						for(int i=0;i<=5;i++){
							powerbar[i].SetActive(true);
							}	
						}
		
					if(ShipLevel==5){
						tglvl=Mathf.Clamp(tglvl,0,8);						
							for(int i=0;i<=7;i++){
							powerbar[i].SetActive(true);
							}
						}
					if(ShipLevel==6){
						tglvl=Mathf.Clamp(tglvl,0,11);						
							for(int i=0;i<=10;i++){
							powerbar[i].SetActive(true);
							}
						}

				

				TurGunUg=tglvl;
					// The loop is inclusive, so level 3 lights indicators 0 to 3; indexes past the
					// array end are caught and skipped.
					for(int i=0;i<=TurGunUg;i++){
					
						try{
					
					TGnewscoreP[i].SetActive(true);
						}catch{
			
						}
					}

							
				
		// Built as tier, the letter R, then level; tier 1 at level 4 gives "1R4".
		string s=ShipLevel+"R"+tglvl;
			PlayerPrefs.SetString("RgPlaneStates",s);

				}

				void LateUpdate(){
				}

public void TurGunUPGrade(){
					
					
			// Uses the saved balance rather than the value cached in Start.
			coinvalue = PlayerPrefs.GetInt("MainCoins");
					
			// For a tier outside 0–6, tmax keeps its previous value (0 at first), so no upgrade
			// happens.
			if(ShipLevel==0){
				tglvl=Mathf.Clamp(tglvl,0,3);
				tmax=3;					
						
				}		
			
				if(ShipLevel==1){
					tglvl=Mathf.Clamp(tglvl,0,5);
					tmax=5;					
					}
					
				if(ShipLevel==2){
					tglvl=Mathf.Clamp(tglvl,0,5);
					tmax=5;					
					}
				
					if(ShipLevel==3){
					tglvl=Mathf.Clamp(tglvl,0,6);
					tmax=6;					
					}
		
					if(ShipLevel==4){
					tglvl=Mathf.Clamp(tglvl,0,6);
					tmax=6;					
					}
		
					if(ShipLevel==5){
					tglvl=Mathf.Clamp(tglvl,0,8);
					tmax=8;					
					}
					if(ShipLevel==6){
					tglvl=Mathf.Clamp(tglvl,0,11);
					tmax=11;					
					}
					
					
					
					// With 500 coins, price 300, level 2 and cap 5, this leaves 200 coins and
					// level 3, with a next price of 400.
					if(coinvalue>=buyVal &&  tglvl<tmax){
						coinvalue=coinvalue-buyVal;
					
						coinsval.text = coinvalue.ToString();

						tglvl=tglvl+1;
						TurGunUg=tglvl;
							
						for(int i=0;i<=TurGunUg;i++){
						
						try{
						TGnewscoreP[i].SetActive(true);
						}catch{
				
						}
						buyVal=100*(tglvl+1);		
						buyvals.text = buyVal.ToString();
					}
							// A balance of zero or below is shown and saved as 0.
							if (coinvalue <= 0) {

					coinvalue = 0;

					coinsval.text = "0";
				}
			coinsval.text = coinvalue.ToString();
						// Runs even when nothing was bought, writing back the clamped level.
						PlayerPrefs.SetInt("MainCoins", coinvalue);
						PlayerPrefs.SetInt("TurretGunLevelInt", tglvl);

								
							print(ShipLevel+"check");
							string s=ShipLevel+"R"+tglvl;
			PlayerPrefs.SetString("RgPlaneStates",s);

						}
						
						
	}



}
