/*
 * Tests the car shop, SwitchCars, and the track shop, TrackSelection, by keys, touches on
 * GUITexture pads and taps on buttons, checking the AvailCash, purchase and choice prefs and the
 * scene loaded. Open loads an empty shop scene and sets the cash, and the test then adds the shop
 * object itself. Loaded checks the level, Laps and Tracks together, then runs a frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests : GameTest
{
	/// <summary>The shop scene (6) with the cash given; the shop's own object is made by the caller.</summary>
	static void Open (int cash)
	{
		Host.AddScene (2, "Level1", () => { });
		Host.AddScene (6, "Shop", () => { });
		Host.Load (6);
		PlayerPrefs.SetInt ("AvailCash", cash);
	}

	static GUITexture Pad (float x)
	{
		var pad = Make ("Pad").AddComponent<GUITexture> ();
		// Pads are 100x100 and sit at the bottom edge; touches at x 50 and x 1230 hit the pads at
		// x 0 and x 1180.
		pad.pixelInset = new Rect (x, 0, 100, 100);
		return pad;
	}

	static TrackSelection Tracks ()
	{
		var shop = Make ("Shop").AddComponent<AudioSource> ().gameObject.AddComponent<TrackSelection> ();
		shop.skin = Skin ();
		shop.track = new [] { Tex ("City"), Tex ("Highway"), Tex ("Street") };
		return shop;
	}

	static void Loaded (params int[] levelLapsTracks)
	{
		Assert.Equal (levelLapsTracks, new [] { Application.loadedLevel, PlayerPrefs.GetInt ("Laps"), PlayerPrefs.GetInt ("Tracks") });
		Host.Frame ();
	}

	[Fact]
	public void CarShopBrowsesBuysWhatCashAllowsAndSelects ()
	{
		Open (1500);
		var cars = Make ("Shop").AddComponent<AudioSource> ().gameObject.AddComponent<SwitchCars> ();
		cars.skin = Skin ();
		GameObject[] models = { cars.Pouche = Make ("Porsche"), cars.Coupe = Make ("Coupe"), cars.Audi = Make ("Audi"), cars.OldCar = Make ("Dodge") };
		cars.NextBtn = Pad (0);
		cars.PreviousBtn = Pad (1180);
		cars.NextHover = Tex ("hover");
		cars.green = Tex ("green");
		// Going left from the first car wraps to the Dodge, the last model.
		Host.Key (KeyCode.LeftArrow);
		Host.Frame ();
		Assert.Equal (new [] { false, false, false, true }, models.Select (m => m.activeSelf));
		Assert.Equal (new [] { "$1000", "$1500", "DODGE     CHALLENGER" }, Labels ());
		Assert.Equal (10, Drawn ("Texture").Count (d => d.texture == cars.green));
		TapButton (1);
		// Buying the Dodge for $1000 leaves 1500 - 1000 = 500.
		Assert.Equal (500, PlayerPrefs.GetInt ("AvailCash"));
		Host.Touch (1230, 670, TouchPhase.Began);
		Host.Run (2 / 30f);
		Assert.True (cars.Pouche.activeSelf);
		Assert.Contains ("$2500", Labels ());
		TapButton (1);
		// The Porsche costs $2500, more than the 500 left, so neither the purchase flag nor the
		// cash changes.
		Assert.Equal (0, PlayerPrefs.GetInt ("BoughtPorsche"));
		Assert.Equal (500, PlayerPrefs.GetInt ("AvailCash"));
		Host.Touch (50, 670, TouchPhase.Began);
		Host.Run (2 / 30f);
		// A touch on the Next pad swaps in the hover texture and moves back to the Dodge.
		Assert.Same (cars.NextHover, cars.NextBtn.texture);
		Assert.Equal (new [] { "$500", "DODGE     CHALLENGER" }, Labels ());
		// The Dodge is now owned, so the same button selects it and loads Level1 with Vehicle 3.
		TapButton (1);
		Assert.Equal ("Level1", Application.loadedLevelName);
		Assert.Equal (3, PlayerPrefs.GetInt ("Vehicle"));
	}

	[Fact]
	public void TrackShopBuysBothTracksSelectsEachAndGoesBack ()
	{
		Open (1500);
		Tracks ();
		for (int i = 3; i <= 5; i++)
			Host.AddScene (i, "Track", () => Tracks ());
		Host.Frame ();
		// Highway costs 500 and Street 1000, so buying both uses the whole 1500.
		foreach (string price in new [] { "$500", "$1000" }) {
			TapButton (2);
			Host.Frame ();
			Assert.Contains (price, Labels ());
			TapButton (3);
		}
		Assert.Equal (new [] { 0, 1, 1 }, new [] { "AvailCash", "Highway", "Street" }.Select (k => PlayerPrefs.GetInt (k)));
		TapButton (3);
		Loaded (5, 0, 3);
		TapButton (3);
		Loaded (4, 1, 1);
		TapButton (2);
		TapButton (3);
		Loaded (3, 0, 2);
		// Button 0 goes back to scene 2.
		TapButton (0);
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void TrackButtonsWrapBothWaysAndTooLittleCashBuysNothing ()
	{
		// 999 is one short of the $1000 track.
		Open (999);
		Tracks ();
		Host.Frame ();
		// Button 1 from the first track wraps back to the last, priced $1000.
		TapButton (1);
		Host.Frame ();
		Assert.Contains ("$1000", Labels ());
		TapButton (3);
		Assert.Equal (999, PlayerPrefs.GetInt ("AvailCash"));
		Assert.Equal (0, PlayerPrefs.GetInt ("Street"));
		TapButton (2);
		Host.Frame ();
		// Going forward wraps to the first track, where only the cash is labelled.
		Assert.Equal (new [] { "$999" }, Labels ());
	}
}
