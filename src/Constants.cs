/// <summary>
/// Names in the quote documents and the quote query.
/// </summary>
public static class Constants
{
    /// <summary>
    /// Put around each symbol of the quote query (nothing more than the symbols' own quotes).
    /// </summary>
    public const string OptimizeMark = "";

    /// <summary>
    /// Attribute of a quote element that failed.
    /// </summary>
    public const string DetailQuoteAttributeError = "error";

    /// <summary>
    /// Element of a quote that holds its symbol.
    /// </summary>
    public const string DetailQuoteSymbol = "Symbol";
}
