/*
 * Publishes the plugin's version as compile-time constants: an integer, a string and a minimum
 * core version code.
 */
namespace GooglePlayGames
{
	public class PluginVersion
	{
		public const int VersionInt = 2321;
		public const string VersionString = "0.9.11";
		public const long MinGmsCoreVersionCode = 6111000L; // 6.111.%
	}


}
