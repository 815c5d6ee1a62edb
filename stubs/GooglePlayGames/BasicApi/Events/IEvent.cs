// Stand-in for the Play Games plugin: the event type its events interface names (not the plugin's code).
namespace GooglePlayGames.BasicApi.Events
{
	public interface IEvent
	{
	}
}
