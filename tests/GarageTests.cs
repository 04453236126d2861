/*
 * Builds the garage, rider, upgrade and plane-state screens in the engine's scene and drives them
 * the way their buttons would, checking what each one saves to PlayerPrefs and shows. The builder
 * helpers (Garage, Riders, Armour) fill in the inspector fields and then run one Engine.Frame, so
 * the components have started before a test calls them. Saved keys are the only state that
 * survives a rebuild. Several tests therefore destroy or rebuild a screen and check that it reads
 * its state back.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GarageTests : GameTest
{
	/// <summary>
	/// Kept so a test can destroy the whole garage (handler, card and buy handler together) and
	/// then build it again.
	/// </summary>
	static GameObject scene;

	/// <summary>The garage as its scene holds it: the handler's inspector list, one card, the buy handler.</summary>
	static BikeDetailContainer Garage (out Buy_Handler buy)
	{
		scene = Make ("Garage scene");
		Plane_Handler handler = Add<Plane_Handler> ("Garage", scene);
		// This list is rebuilt unbought on every call, with Bike1 owned and selected. Whatever the
		// second build shows about Bike2 must therefore come from saved keys, not from this list.
		handler.bikedetails = new List<Plane_Detail> {
			new Plane_Detail { Name = "Bike1", BikeName = "Bike1", Armour = 2, buy = true, Selected = true },
			new Plane_Detail { Name = "Bike2", BikeName = "Bike2", Armour = 3, MainGun = 1, SideGuns = 1, Armour_lmt = 9, value = 300 }
		};
		BikeDetailContainer card = Add<BikeDetailContainer> ("Bike2", scene);
		// The card reaches its bike's record through this object's Plane_Handler.
		card.OBJ = handler.gameObject;
		// Three hidden state objects. The tests read index 0 as the buy state and index 2 as the
		// bought-and-selected state.
		card.Buy_Select = Hidden (3, scene);
		card.BikeTxt = Label (scene);
		card.buyvalue = Label (scene);
		card.coinval = Label (scene);
		// One Scrollbar stands in for all six bars; no test reads any of them.
		card.Armorbar = card.MGbar = card.SGbar = card.Armorbar_lmt = card.MGbar_lmt = card.SGbar_lmt = Add<Scrollbar> ("Bar", scene);
		buy = Add<Buy_Handler> ("Buy", scene);
		buy.Te = Label (scene);
		buy.Te.gameObject.SetActive (false);
		buy.tutorial = Hidden (1, scene) [0];
		// Runs the components' start, so the card has read the handler and the saved coins before
		// it is returned.
		Engine.Frame ();
		return card;
	}

	[Fact]
	public void BoughtBikeAndRaisedStatStayWhenTheGarageIsBuiltAgain ()
	{
		// 500 coins against Bike2's value of 300 leaves 200 after the purchase.
		PlayerPrefs.SetInt ("MainCoins", 500);
		PlayerPrefs.SetString ("BuyTutorial", "BuyBike");
		BikeDetailContainer card = Garage (out Buy_Handler buy);
		Assert.True (card.Buy_Select [0].activeSelf);
		buy.Buy_This_Ship ();
		Assert.Equal (200, PlayerPrefs.GetInt ("MainCoins"));
		Assert.Equal ("200", card.coinval.text);
		Assert.Equal ("yes", PlayerPrefs.GetString ("CanPlay"));
		Assert.Equal ("Bike2", PlayerPrefs.GetString ("BikeName"));
		Assert.True (card.Buy_Select [2].activeSelf);
		Assert.True (buy.tutorial.activeSelf);
		Assert.Equal ("TutorialEnds", PlayerPrefs.GetString ("Tutorial"));
		// Armour 3 plus two raises gives 5, and side guns 1 plus one raise gives 2; both are
		// checked after the rebuild.
		card.ArmomrUP ();
		card.ArmomrUP ();
		card.SideGunUP ();

		Object.Destroy (scene);
		// A frame passes between destroying and rebuilding, so the old scene is gone before the
		// new one starts.
		Engine.Frame ();
		// The handler list is fresh again here, so ownership, selection and the raised stats can
		// only come back through PlayerPrefs.
		card = Garage (out buy);
		Assert.True (card.Selected);
		Assert.True (card.Buy_Select [2].activeSelf && !card.Buy_Select [0].activeSelf);
		Assert.Equal (5, card.Armour);
		Assert.Equal (2, card.SideGun);
	}

	[Fact]
	public void BikeIsNotSoldWithoutEnoughCoins ()
	{
		// One coin short of Bike2's value of 300.
		PlayerPrefs.SetInt ("MainCoins", 299);
		BikeDetailContainer card = Garage (out Buy_Handler buy);
		buy.Buy_This_Ship ();
		Assert.True (buy.Te.gameObject.activeSelf);
		Assert.Equal (299, PlayerPrefs.GetInt ("MainCoins"));
		Assert.False (card.buy);
		Assert.True (card.Buy_Select [0].activeSelf);
		// A failed purchase leaves no key marking a bike as playable.
		Assert.Equal ("", PlayerPrefs.GetString ("CanPlay"));
	}

	[Fact]
	public void SelectingAnOwnedBikeSavesItsStatsAndDeselectsTheOthers ()
	{
		BikeDetailContainer card = Garage (out Buy_Handler buy);
		Plane_Handler handler = card.OBJ.GetComponent<Plane_Handler> ();
		// Bike2 is owned only in the handler's list, with nothing saved, before it is selected.
		handler.bikedetails [1].buy = true;
		buy.Select_This_Plane ();
		// 3 is Bike2's Armour from the list, saved as the armour level.
		Assert.Equal (3, PlayerPrefs.GetInt ("ArmorGunLevelInt"));
		Assert.Equal ("Bike2", PlayerPrefs.GetString ("BikeName"));
		// Looks up Bike1 by name to show that it has lost its selection.
		Assert.False (handler.starsGet ("Bike1") [0].Selected);
		Assert.Contains ("\"Name\":\"Bike2\"", PlayerPrefs.GetString ("Level_Rec_Json"));
	}

	/// <summary>
	/// Three riders, all hidden, with max set to the last index, 2. Each setup gets its own labels
	/// and three hidden state objects.
	/// </summary>
	static BikerChange Riders (int coins)
	{
		PlayerPrefs.SetInt ("MainCoins", coins);
		BikerChange riders = Add<BikerChange> ();
		riders.Player = new[] { Make ("Biker 01"), Make ("Biker 02"), Make ("Biker 03") };
		foreach (GameObject rider in riders.Player)
			rider.SetActive (false);
		riders.max = 2;
		riders.Playertxt = Label ();
		riders.buyvals = Label ();
		riders.Coinsvals = Label ();
		riders.Buy_select = Hidden (3);
		riders.tutorial = Hidden (1) [0];
		Engine.Frame ();
		return riders;
	}

	[Fact]
	public void RiderIsBoughtSelectedAndShownInTheRun ()
	{
		PlayerPrefs.SetString ("BuyTutorial", "BuyBiker");
		BikerChange riders = Riders (1300);
		// LeftClick steps the index up, here from 0 to 1, and shows that rider with a price of
		// 1260.
		riders.LeftClick ();
		Assert.Equal ("1260", riders.buyvals.text);
		Assert.True (riders.Player [1].activeSelf && !riders.Player [0].activeSelf);
		// 1300 − 1260 leaves 40 coins, and the bought rider's name is saved as the selected one.
		riders.BuyBtn ();
		Assert.Equal (40, PlayerPrefs.GetInt ("MainCoins"));
		Assert.Equal ("Biker 02", PlayerPrefs.GetString ("SelectedBiker"));
		Assert.True (riders.Buy_select [2].activeSelf);
		// The buy-rider tutorial step hands on to the buy-bike step.
		Assert.Equal ("BuyBike", PlayerPrefs.GetString ("BuyTutorial"));
		Assert.True (riders.tutorial.activeSelf);

		// These are built after the purchase and read SelectedBiker. Biker 02 turns on the second
		// model and the second material.
		getchildbiker child = Add<getchildbiker> ();
		child.Biker1 = Make ("Biker1");
		child.Biker2 = Make ("Biker2");
		child.Biker1.SetActive (false);
		child.Biker2.SetActive (false);
		getBikerText look = Add<getBikerText> ();
		look.gameObject.AddComponent<Renderer> ();
		look.BikeMat = new[] { new Material (), new Material () };
		Engine.Frame ();
		Assert.True (child.Biker2.activeSelf && !child.Biker1.activeSelf);
		Assert.Same (look.BikeMat [1], look.renderer.material);

		// A two-digit number still picks its material: Biker 10 maps to index 9 of ten.
		PlayerPrefs.SetString ("SelectedBiker", "Biker 10");
		getBikerText tenth = Add<getBikerText> ();
		tenth.gameObject.AddComponent<Renderer> ();
		tenth.BikeMat = new Material[10];
		tenth.BikeMat [9] = new Material ();
		Engine.Frame ();
		Assert.Same (tenth.BikeMat [9], tenth.renderer.material);
	}

	[Fact]
	public void RiderNeedsTheFullPriceAndBrowsingShowsEachRidersState ()
	{
		// 629 coins do not buy the first rider, so nothing is spent.
		BikerChange riders = Riders (629);
		riders.BuyBtn ();
		Assert.Equal (629, PlayerPrefs.GetInt ("MainCoins"));
		Assert.True (riders.Buy_select [0].activeSelf);

		// Marks Biker 03 as owned. The key is BikerName followed by the rider's name, and the
		// value is that name followed by true.
		PlayerPrefs.SetString ("BikerNameBiker 03", "Biker 03true");
		// RightClick steps down and wraps from 0 to max, 2. An owned rider shows state 1 instead
		// of the buy state 0.
		riders.RightClick ();
		Assert.Equal ("Biker 03", riders.Playertxt.text);
		Assert.True (riders.Buy_select [1].activeSelf && !riders.Buy_select [0].activeSelf);
		riders.SelectBtn ();
		Assert.Equal ("Biker 03", PlayerPrefs.GetString ("SelectedBiker"));
		// LeftClick from 2 wraps back up to 0.
		riders.LeftClick ();
		Assert.Equal ("Biker 01", riders.Playertxt.text);
		Assert.True (riders.Buy_select [0].activeSelf);
	}

	[Fact]
	public void PlayerChangeBrowsesWrappingAround ()
	{
		PlayerChange change = Add<PlayerChange> ();
		change.Player = Hidden (3);
		change.max = 2;
		Engine.Frame ();
		// From 0, RightClick wraps to max. LeftClick then wraps past max back to 0 and hides the
		// rider it left.
		change.RightClick ();
		Assert.Equal (2, change.Playerindex);
		Assert.True (change.Player [2].activeSelf);
		change.LeftClick ();
		Assert.Equal (0, change.Playerindex);
		Assert.False (change.Player [2].activeSelf);
	}

	/// <summary>
	/// Sets the tier and coins before the screen starts, then gives it eleven power bars and twelve
	/// level markers, all hidden, to show.
	/// </summary>
	static ArmorUp Armour (int tier, int coins)
	{
		PlayerPrefs.SetInt ("PlaneLevel", tier);
		PlayerPrefs.SetInt ("MainCoins", coins);
		ArmorUp armour = Add<ArmorUp> ();
		armour.coinsval = armour.Abuyvals = Label ();
		armour.powerbar = Hidden (11);
		armour.newscoreP = Hidden (12);
		Engine.Frame ();
		return armour;
	}

	[Fact]
	public void ArmourUpgradesCostCoinsUpToTheTierCap ()
	{
		// At tier 0 the first level costs 100, and three bars show (indexes 0 to 2).
		ArmorUp armour = Armour (0, 1000);
		Assert.Equal ("100", armour.Abuyvals.text);
		Assert.True (armour.powerbar [2].activeSelf && !armour.powerbar [3].activeSelf);
		// Four presses: 100, 200 and 300 are paid, so 1000 − 600 = 400. The fourth press is
		// refused at level 3 even though 400 coins would cover it, so the tier caps the level.
		for (int i = 0; i < 4; i++)
			armour.AuUPGrade ();
		Assert.Equal (400, PlayerPrefs.GetInt ("MainCoins"));
		// The saved state joins the tier, the letter A and the level: tier 0, level 3.
		Assert.Equal ("0A3", PlayerPrefs.GetString ("AgPlaneStates"));
		Assert.True (armour.newscoreP [3].activeSelf && !armour.newscoreP [4].activeSelf);
		// Built again, the screen prices the next level from the saved one.
		Assert.Equal ("400", Armour (0, 400).Abuyvals.text);
	}

	[Fact]
	public void ArmourUpgradeNeedsTheFullPrice ()
	{
		// 99 coins buy nothing here, so the state stays at level 0. Tier 5 shows eight bars
		// (indexes 0 to 7).
		ArmorUp armour = Armour (5, 99);
		armour.AuUPGrade ();
		Assert.Equal (99, PlayerPrefs.GetInt ("MainCoins"));
		Assert.Equal ("5A0", PlayerPrefs.GetString ("AgPlaneStates"));
		Assert.True (armour.powerbar [7].activeSelf && !armour.powerbar [8].activeSelf);
	}

	[Fact]
	public void TurretUpgradesAreCappedByTierSix ()
	{
		PlayerPrefs.SetInt ("PlaneLevel", 6);
		// Level 10 at tier 6. The first press costs 1100 (5000 − 3900) and reaches 11; the second
		// is refused, so 11 is the cap at this tier.
		PlayerPrefs.SetInt ("TurretGunLevelInt", 10);
		PlayerPrefs.SetInt ("MainCoins", 5000);
		turretup turret = Add<turretup> ();
		turret.coinsval = turret.buyvals = Label ();
		turret.powerbar = Hidden (11);
		turret.TGnewscoreP = Hidden (12);
		Engine.Frame ();
		Assert.True (turret.powerbar [10].activeSelf);
		turret.TurGunUPGrade ();
		turret.TurGunUPGrade ();
		Assert.Equal (3900, PlayerPrefs.GetInt ("MainCoins"));
		Assert.Equal ("6R11", PlayerPrefs.GetString ("RgPlaneStates"));
		Assert.Equal (11, PlayerPrefs.GetInt ("TurretGunLevelInt"));
	}

	[Fact]
	public void PlaneStatePacksTheFourUpgradesAndIsReadBack ()
	{
		// Three of the four saved parts carry tier 2. SgPlaneStates is unset and packs as S0.
		PlayerPrefs.SetInt ("PlaneLevel", 2);
		PlayerPrefs.SetString ("MgPlaneStates", "2M4");
		PlayerPrefs.SetString ("AgPlaneStates", "2A3");
		PlayerPrefs.SetString ("RgPlaneStates", "2R1");
		SetPDetails details = Add<SetPDetails> ();
		Engine.Frame ();
		details.SetArmor ();
		// Packed in the order M, S, R, A, each letter followed by its level.
		Assert.Equal ("M4S0R1A3", PlayerPrefs.GetString ("PlaneState2"));

		PlaneStatus status = Add<PlaneStatus> ();
		Engine.Frame ();
		// PlaneStatus reads the packed string back for the saved tier.
		Assert.Equal ("M4S0R1A3", status.NewPlaneStatus);
	}

	[Fact]
	public void PlaneStateIsNotPackedWhileTiersDisagree ()
	{
		// The main gun says tier 1 and the side gun says tier 0. With the tiers apart, no
		// PlaneState key is written for either tier.
		PlayerPrefs.SetInt ("PlaneLevel", 1);
		PlayerPrefs.SetString ("MgPlaneStates", "1M2");
		PlayerPrefs.SetString ("SgPlaneStates", "0S2");
		SetPDetails details = Add<SetPDetails> ();
		Engine.Frame ();
		details.SetmainGun ();
		Assert.False (PlayerPrefs.HasKey ("PlaneState1"));
		Assert.False (PlayerPrefs.HasKey ("PlaneState0"));
	}
}
