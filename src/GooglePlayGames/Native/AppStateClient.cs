/*
 * Loads and updates the state in a numbered slot, reporting through a listener.
 */
namespace GooglePlayGames.Native
{
    internal interface AppStateClient
    {
        void LoadState(int slot, BasicApi.OnStateLoadedListener listener);

        void UpdateState(int slot, byte[] data, BasicApi.OnStateLoadedListener listener);
    }
}
