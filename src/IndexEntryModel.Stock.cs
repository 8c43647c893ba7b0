using TheStockGame.TheStockGameServiceReference;

public sealed partial class IndexEntryModel
{
    /// <summary>
    /// The downloaded stock, null for an entry that only has a title (a group).
    /// </summary>
    public TinyStock GetStock()
    {
        return this.stock;
    }

    /// <summary>
    /// The entry's title (a group or a commodity) as given, not localized.
    /// </summary>
    public string GetTitle()
    {
        return this.title;
    }
}
