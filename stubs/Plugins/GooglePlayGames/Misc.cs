// Stand-in for the Play Games argument check (GooglePlayGames.OurUtils.Misc.CheckNotNull) that src/GooglePlayGames calls.
using System;

namespace GooglePlayGames.OurUtils
{
	public static class Misc
	{
		public static T CheckNotNull<T>(T value)
		{
			if (value == null)
				throw new ArgumentNullException();
			return value;
		}
	}
}
