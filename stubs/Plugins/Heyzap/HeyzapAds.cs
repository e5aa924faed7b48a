// Stand-in for the Heyzap SDK entry point (HeyzapAds): start with a publisher id lets fetches fill their tags.
using System.Collections.Generic;
using UnityEngine;

public class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;

	internal static readonly Cache Interstitials = new Cache("interstitial");
	internal static readonly Cache Videos = new Cache("video");
	internal static readonly Cache Incentivized = new Cache("incentivized video");

	private static string publisherId;

	// A new start begins a new session: nothing is fetched yet.
	public static void start(string publisherId, int options)
	{
		HeyzapAds.publisherId = publisherId;
		Interstitials.Clear();
		Videos.Clear();
		Incentivized.Clear();
		if (string.IsNullOrEmpty(publisherId))
			Debug.Log("Heyzap not started: no publisher id");
		else
			Debug.Log("Heyzap started with publisher id " + publisherId + ", options " + options);
	}

	// The tags fetched for one kind of ad.
	internal class Cache
	{
		private readonly string kind;
		private readonly List<string> fetched = new List<string>();

		internal Cache(string kind)
		{
			this.kind = kind;
		}

		internal void Fetch(string tag)
		{
			if (string.IsNullOrEmpty(publisherId)) {
				Debug.Log("Heyzap " + kind + " fetch for " + tag + " failed: not started");
				return;
			}
			if (!fetched.Contains(tag))
				fetched.Add(tag);
		}

		internal bool IsAvailable(string tag)
		{
			return fetched.Contains(tag);
		}

		internal void Show(string tag)
		{
			if (fetched.Remove(tag))
				Debug.Log("Heyzap " + kind + " shown for tag " + tag);
			else
				Debug.Log("Heyzap " + kind + " not available for tag " + tag + ", nothing shown");
		}

		internal void Clear()
		{
			fetched.Clear();
		}
	}
}
