using System;

namespace GooglePlayGames
{
    // Handle the return call from the native implementation of the play services to report the progress of incremental achievement
    internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
