/*
 * Runs the separate AdConfigServer process once for the whole class, as an xUnit class fixture,
 * and sends every WWW request through it by pointing http_proxy at its port when the module loads.
 * Each test builds a DB with the default placements 4 to 8 and a dataFetchScript, runs a frame so
 * the script can send its request, and waits on that request. It then reads the five placements
 * from PlayerPrefs in a fixed order. The expected strings and log lines come from what the server
 * answers for each account and game.
 */
using System;
using System.Collections.Generic;
using Process = System.Diagnostics.Process;
using ProcessStartInfo = System.Diagnostics.ProcessStartInfo;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using UnityEngine;
using Xunit;

public class AdConfigTests : GameTest, IClassFixture<AdConfigTests.Server>
{
	/// <summary>stubs/AdConfigServer as its own process on a free loopback port, while these tests run.</summary>
	public sealed class Server : IDisposable
	{
		/// <summary>
		/// Static, so the proxy address set at module load and the port passed to the server
		/// process are the same number; reading it from RouteWWWToIt is what first computes it.
		/// </summary>
		static readonly int port = FreePort ();
		readonly Process process;

		// WWW's HttpClient reads http_proxy once a process, so it is set before any test makes a WWW.
		[ModuleInitializer]
		internal static void RouteWWWToIt ()
		{
			Environment.SetEnvironmentVariable ("http_proxy", "http://127.0.0.1:" + port);
			// Both spellings are cleared so that no host, the example domain included, bypasses
			// the proxy.
			Environment.SetEnvironmentVariable ("no_proxy", null);
			Environment.SetEnvironmentVariable ("NO_PROXY", null);
		}

		static int FreePort ()
		{
			// Port 0 makes the OS pick a free port. It is read and the listener stopped, so the
			// server can bind that port.
			var l = new TcpListener (IPAddress.Loopback, 0);
			l.Start ();
			int free = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop ();
			return free;
		}

		public Server ()
		{
			string dll = Path.Combine (AppContext.BaseDirectory, "AdConfigServer.dll");
			// Standard output is redirected so the constructor can block on the server's first
			// line.
			process = Process.Start (new ProcessStartInfo ("dotnet", "\"" + dll + "\" " + port) { RedirectStandardOutput = true });
			process.StandardOutput.ReadLine (); // it says so once it listens
		}

		/// <summary>
		/// Waits after the kill so the process has exited before its handle is disposed.
		/// </summary>
		public void Dispose () { process.Kill (); process.WaitForExit (); process.Dispose (); }
	}

	dataFetchScript Fetch (string account, string game)
	{
		DB db = Make ("DB").AddComponent<DB> ();
		// Defaults 4 to 8 fill onLoad to onRewardVideo in the order Placements reads them, so a
		// failed fetch shows as "4,5,6,7,8" apart from values already stored.
		db.DefaultLoad = 4; db.DefaultPause = 5; db.DefaultGameOver = 6; db.DefaultLevelClear = 7; db.DefaultReward = 8;
		var fetch = Make ("Fetch").AddComponent<dataFetchScript> ();
		fetch.Account = account;
		fetch.gameAbbrev = game;
		Host.Frame ();
		Await (fetch.results);
		return fetch;
	}

	/// <summary>
	/// Polls every 10 ms for up to 500 tries, about 5 s. The frame after it runs even on a timeout,
	/// so scripts see the response in a frame of their own and a hung request shows up as failed
	/// asserts.
	/// </summary>
	static void Await (WWW www)
	{
		for (int i = 0; i < 500 && !www.isDone; i++)
			Thread.Sleep (10);
		Host.Frame ();
	}

	static string Placements ()
	{
		return string.Join (",", new[] { "onLoad", "onPause", "onGameOver", "onLevelClear", "onRewardVideo" }.Select (PlayerPrefs.GetString));
	}

	[Fact]
	public void FetchReachesTheServerThroughTheProxyAndStoresTheFivePlacements ()
	{
		Fetch ("demo", "crime");
		Assert.Equal ("1,3,2,5,6", Placements ());
		Assert.True (Logged ("Connection Successful!"));
		string[] logged = { "On Launch = Admob", "On Pause = Chartboost Interstitial", "On Game Over = Heyzap Interstitial",
			"On Level Clear = Unity Ads", "Reward Video = Chartboost Reward" };
		Assert.All (logged, l => Assert.Contains (l, Debug.lines));

		// The server takes the game from the posted form.
		DB db = GameObject.Find ("DB").GetComponent<DB> ();
		// The same account with ID=racing gives other placements, which shows the server reads the
		// game from the form fields.
		Await (db.POST ("http://www.adconfig.example/getdata/demo.php", new Dictionary<string, string> { { "ID", "racing" } }));
		Assert.Equal ("3,1,4,2,7", Placements ());
	}

	[Fact]
	public void UnknownAccountKeepsStoredValuesFillsTheRestWithDefaultsAndLogsTheFailure ()
	{
		// A value stored before the fetch is kept: onPause stays 3 and only the other four take
		// defaults, giving "4,3,6,7,8".
		PlayerPrefs.SetString ("onPause", "3");
		Fetch ("nobody", "crime");
		Assert.Equal ("4,3,6,7,8", Placements ());
		Assert.True (Logged ("Connection Failed!"));
		// The stub WWW writes the status code followed by the reason phrase, so a 404 from the
		// server logs as "WWW Error: 404 ...".
		Assert.True (Logged ("WWW Error: 404"));
		Assert.Contains ("Reward Video = Leadbolt", Debug.lines);
	}
}
