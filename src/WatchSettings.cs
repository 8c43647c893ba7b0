using System.Collections.Generic;
using StockWatch;

/// <summary>
/// The watches kept in the settings.
/// </summary>
public static class WatchSettings
{
    /// <summary>
    /// The watches whose limit was reached and notified (the pending watchers of the settings).
    /// </summary>
    public static List<WatcherData> WatcherNotified
    {
        get { return AppSettings.GetPendingWatchers(); }
    }
}
