/*
 * Reports progress for an id, then calls back with a success flag.
 */
namespace GooglePlayGames
{
    internal delegate void ReportProgress(string id, double progress, System.Action<bool> callback);
}
