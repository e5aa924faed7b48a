/*
 * Builds levels of named, tagged objects for the pick-up scripts and drives the player's car onto
 * Majic points to check the order of pick-ups. Every object goes through Put into the made
 * dictionary, so the tests can move or inspect it by name. Level adds the script under test to the
 * car and fills its GameObject fields by reflection. Drive touches one point for a single frame
 * and then waits. The tests check the Counter and Dollars prefs, which objects are shown, the
 * camera's field of view, crash penalties, coin movement and the win screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class PickupTests : GameTest
{
	/// <summary>
	/// Each tag becomes an object of the same name, so a script that looks an object up by tag
	/// finds exactly one.
	/// </summary>
	static readonly string[] Tags = { "Navigator", "Audiance", "Audiance1", "Audiance2", "Audiance3", "Audiance4", "SetAudiance", "SetAudiance1",
		"SetAudiance2", "Criminal", "Criminal1", "Criminal2", "Criminal3", "PoliceCar", "PoliceCar1", "PoliceCar2" };

	readonly Dictionary<string, GameObject> made = new Dictionary<string, GameObject> ();

	GameObject Put (string name, string tag = null, float x = 0, bool solid = false)
	{
		// A second Put with the same name replaces the dictionary entry.
		GameObject g = made [name] = Make (name, tag, x);
		if (solid)
			g.AddComponent<Collider> ();
		return g;
	}

	/// <summary>A level with every tagged object the pick-up scripts find, four Majic points 20 units apart
	/// and the player's car carrying the given script, its GameObject fields set as the editor would.</summary>
	GameObject Level (Type script)
	{
		Put ("Camera", "MainCamera").AddComponent<Camera> ();
		foreach (string tag in Tags)
			Put (tag, tag);
		for (int i = 0; i < 4; i++)
			Put ("Majic_Point" + (i == 0 ? "" : "" + i), i == 0 ? "Majic" : "Majic" + i, 20 * (i + 1), true);
		GameObject car = Put ("Car", "Player", 0, true);
		car.AddComponent<AudioSource> ();
		Component s = car.AddComponent (script);
		foreach (FieldInfo f in script.GetFields ().Where (f => f.FieldType == typeof (GameObject)))
			f.SetValue (s, f.Name.StartsWith ("Majic") ? made [f.Name] : Put (f.Name));
		return car;
	}

	/// <summary>Drives the car onto the index-th Majic point for a frame, back off, and waits.</summary>
	void Drive (int point, float wait)
	{
		// The point is found by the same naming rule Level uses.
		made ["Car"].transform.position = made ["Majic_Point" + (point == 0 ? "" : "" + point)].transform.position;
		Host.Frame ();
		// The car is moved back to the origin so it touches the point for only one frame.
		made ["Car"].transform.position = Vector3.zero;
		Host.Run (wait);
	}

	bool On (string name) { return made [name].activeSelf; }

	[Theory]
	[InlineData (typeof (AudiancePick), 4, 3, 20)]
	[InlineData (typeof (AudiancePick1), 3, 3, 10)]
	[InlineData (typeof (Audiancepick2), 4, 4, 10)]
	[InlineData (typeof (Audianpicklevel1), 2, 2, 10)]
	public void TaxiPicksUpAndDropsInOrderPaysAndShowsSuccess (Type script, int points, int counter, int dollars)
	{
		var coins = Put ("Coins").AddComponent<CoinMovement> ();
		coins.CoinsPrefab = Put ("Coin", null, 100);
		coins.CoinsPrefab.AddComponent<Coinmovement1> ();
		coins.CoinsPosition = Put ("CoinsPosition");
		Put ("Coin2").AddComponent<Coinmovement2> ();
		Put ("Dollar").AddComponent<DollarsSymbolMovement> ();
		var wall = Put ("Wall", "Collision", -20, true);
		Put ("Truck", "Truck", -20, true);
		Put ("Lorry", "Lorry", -20, true);
		GameObject car = Level (script);
		var crash = car.AddComponent<DollarsReduction> ();
		crash.MenuSkin = Skin ();
		Host.Frame ();
		Assert.False (On ("TruckLeftLight") || On ("LorryLights"));
		// The wall sits at x -20 with the Truck and the Lorry, so one frame there must light the
		// truck and lorry lights and show the -5$ penalty.
		car.transform.position = wall.transform.position;
		Host.Frame ();
		Assert.True (On ("TruckLeftLight") && On ("TruckRightLight") && On ("LorryLights"));
		Assert.Contains ("-5$", Labels ());
		car.transform.position = Vector3.zero;
		// After 2.1 seconds the lights and the penalty label must be gone again.
		Host.Run (2.1f);
		Assert.False (On ("TruckLeftLight") || On ("TruckRightLight") || On ("LorryLights"));
		Assert.Empty (Labels ());
		Assert.True (Logged ("The counter is 5"));
		for (int i = 0; i < points; i++) {
			Assert.True (On ("Navigator"));
			Drive (i, 3);
			// The count stops at counter; AudiancePick has four points but stops at 3, so the
			// fourth drive leaves it at 3.
			Assert.Equal (Math.Min (i + 1, counter), PlayerPrefs.GetInt ("Counter"));
			// SetAudiance shows only after the first point.
			Assert.Equal (i == 0, On ("SetAudiance"));
			if (i == 1)
				Assert.NotNull (GameObject.Find ("Coin(Clone)"));
		}
		Host.Run (4);
		Assert.Equal (dollars, PlayerPrefs.GetInt ("Dollars"));
		Assert.False (On ("Navigator") || On ("Audiance"));
		GUI.Drawn win = Drawn ("Texture").Single ();
		Assert.Equal (new Rect (0, 0, 1280, 720), win.rect);
		Assert.Equal ("gamewinbg", win.texture.name);
		float t = Time.time;
		// Each coin must have moved at a steady rate for the whole run: Coin at 2 units a second
		// along -z, Coin2 along (2, 2, -2), and Dollar at 1 unit a second upwards.
		Assert.Equal (-2 * t, made ["Coin"].transform.position.z, 2);
		Assert.Equal (new Vector3 (2, 2, -2) * t, made ["Coin2"].transform.position);
		Assert.Equal (t, made ["Dollar"].transform.position.y, 2);
	}

	[Fact]
	public void ATaxiPointReachedOutOfOrderDoesNothing ()
	{
		Level (typeof (AudiancePick));
		Host.Frame ();
		// Point 2 is switched on by hand so it can be reached before points 0 and 1; the count,
		// the field of view of 60 and the next point must stay unchanged.
		made ["Majic_Point2"].SetActive (true);
		Drive (2, 3);
		Assert.Equal (0, PlayerPrefs.GetInt ("Counter"));
		Assert.Equal (60, Camera.main.fieldOfView);
		Assert.False (On ("Majic_Point3"));
	}

	[Theory]
	[InlineData (typeof (CriminalPick), 1, "011 111 111", "1011 0011 0111")]
	[InlineData (typeof (CriminalPick1), 4, "001 101 001 011 001", "1000 0000 0110 0100 0101")]
	[InlineData (typeof (CriminalPick2), 2, "111 011 011", "1011 0011 0111")]
	[InlineData (typeof (CriminalPick3), 4, "101 001 011 001 001", "1000 0000 0110 0100 0101")]
	[InlineData (typeof (CriminalPick4), 4, "100 000 010 001 001", "1000 0000 0110 0100 0101")]
	public void CriminalsArePickedAndDroppedInOrderWhilePoliceComeAndGo (Type script, int counter, string police, string criminals)
	{
		Level (script);
		Host.Frame ();
		// One character per object, "1" when active; for example "011" means PoliceCar is hidden
		// and PoliceCar1 and PoliceCar2 show.
		Func<string> cars = () => string.Concat (new [] { "PoliceCar", "PoliceCar1", "PoliceCar2" }.Select (c => On (c) ? "1" : "0"));
		Func<string> men = () => string.Concat (new [] { "Criminal", "Criminal1", "Criminal2", "Criminal3" }.Select (c => On (c) ? "1" : "0"));
		string seen = cars (), shown = men ();
		// Each drive adds a group of a space and three characters, so "011 111 111", eleven
		// characters long, gives 11 / 4 = 2 drives.
		for (int i = 0; i < police.Length / 4; i++) {
			Assert.True (On ("Navigator"));
			Drive (i, 1.1f);
			Assert.Equal (Math.Min (i + 1, counter), PlayerPrefs.GetInt ("Counter"));
			Assert.Equal (40, Camera.main.fieldOfView);
			// SetAudiance shows after the first and third points and is hidden after the second
			// and fourth.
			Assert.Equal (i % 2 == 0, On ("SetAudiance"));
			seen += " " + cars ();
			shown += " " + men ();
		}
		Assert.Equal (police, seen);
		Assert.Equal (criminals, shown);
		Assert.False (On ("Navigator") || On ("Criminal"));
	}
}
