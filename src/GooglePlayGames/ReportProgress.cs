/*
 * Signature that reports progress for an id and hands back a boolean through a callback.
 */
using System;

namespace GooglePlayGames
{
	internal delegate void ReportProgress(string id, double progress, Action<bool> callback);
}
