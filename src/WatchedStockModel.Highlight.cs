using System.Windows.Media;

public sealed partial class WatchedStockModel
{
    /// <summary>
    /// Keeps the name of the watch the page shows, so that its entry is highlighted.
    /// </summary>
    public static void SetHighlightedWatcherName(string name)
    {
        highlightedWatcherName = name;
    }

    public static string GetHighlightedWatcherName()
    {
        return highlightedWatcherName;
    }

    /// <summary>
    /// The color of the highlighted entry.
    /// </summary>
    public Brush GetHighlightColor()
    {
        return this.highlightColor;
    }
}
