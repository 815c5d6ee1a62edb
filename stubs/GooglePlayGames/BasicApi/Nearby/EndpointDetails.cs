// Stand-in for the Play Games plugin: the nearby endpoint type its discovery listener names (not the plugin's code).
namespace GooglePlayGames.BasicApi.Nearby
{
	public struct EndpointDetails
	{
	}
}
