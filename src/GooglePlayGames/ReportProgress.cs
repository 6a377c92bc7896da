/*
 * Callback shape for reporting a progress value against an id, answering with a bool.
 */
using GooglePlayGames.BasicApi;
using System;

namespace GooglePlayGames
{
        internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
