/*
 * Implements the app state client so that every load or update call throws
 * NotImplementedException, carrying the message given to the constructor.
 */
using System;
using GooglePlayGames.BasicApi;

namespace GooglePlayGames.Native
{
	internal class UnsupportedAppStateClient : AppStateClient
	{

		private readonly string mMessage;

		internal UnsupportedAppStateClient(string message)
		{
			mMessage = GooglePlayGames.OurUtils.Misc.CheckNotNull(message);
		}

		public void LoadState(int slot, OnStateLoadedListener listener)
		{
			throw new NotImplementedException(mMessage);
		}


		public void UpdateState(int slot, byte[] data, OnStateLoadedListener listener)
		{
			throw new NotImplementedException(mMessage);
		}
	}

}
