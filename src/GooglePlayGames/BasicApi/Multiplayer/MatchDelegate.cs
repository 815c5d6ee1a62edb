#if UNITY_ANDROID

namespace GooglePlayGames.BasicApi.Multiplayer
{
public delegate void MatchDelegate(TurnBasedMatch match, bool shouldAutoLaunch);
}
#endif
