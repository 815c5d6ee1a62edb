// Stand-in for the Play Games plugin: one achievement as the service holds it (not the plugin's code).
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesAchievement : IAchievement
	{
		public string id { get; private set; }
		public bool completed { get; internal set; }
		internal double percent;
		internal int steps;

		internal PlayGamesAchievement(string id)
		{
			this.id = id;
		}
	}
}
