// Stand-in for the Play Games cloud-save callback (GooglePlayGames.BasicApi.OnStateLoadedListener) that AppStateClient reports to.
namespace GooglePlayGames.BasicApi
{
	public interface OnStateLoadedListener
	{
		void OnStateLoaded(bool success, int slot, byte[] data);
	}
}
