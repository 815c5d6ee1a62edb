// Stand-in for the Play Games plugin: the saved-state listener type its state clients name (not the plugin's code).
namespace GooglePlayGames.BasicApi
{
	public interface OnStateLoadedListener
	{
	}
}
