using GoogleMobileAds.Common;
using System;

namespace GoogleMobileAds.Api
{
	/// <summary>
	/// Event args for the OnAdFailedToLoad event.
	/// </summary>
	public class AdFailedToLoadEventArgs : EventArgs
	{
		
		/// <summary>
		/// The error message.
		/// </summary>
		public string Message {get; set;}
	}
}
