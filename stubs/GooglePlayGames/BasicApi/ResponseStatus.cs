// Stand-in for the Play Games plugin: the status type its events interface names (not the plugin's code).
namespace GooglePlayGames.BasicApi
{
	public enum ResponseStatus
	{
	}
}
