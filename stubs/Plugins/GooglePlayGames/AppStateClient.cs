// Stand-in for the Play Games cloud-save client contract (GooglePlayGames.BasicApi.AppStateClient) that src/GooglePlayGames implements.
namespace GooglePlayGames.BasicApi
{
	public interface AppStateClient
	{
		void LoadState(int slot, OnStateLoadedListener listener);
		void UpdateState(int slot, byte[] data, OnStateLoadedListener listener);
	}
}
