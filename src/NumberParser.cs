using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using TheStockGame;

/// <summary>
/// Kinds of symbols the game trades and shows.
/// </summary>
public enum SymbolKind
{
    None,
    Regular,
    Stock,
    Index,
    Currency,
    Commodity,
    Forex,
    System
}

/// <summary>
/// Parsing of the displayed numbers and the rules of the symbols.
/// </summary>
public static class NumberParser
{
    private const double Tolerance = 1e-09;

    /// <summary>
    /// Parses a price as written by the quote sources.
    /// </summary>
    public static double ParsePrice(string value, IFormatProvider provider)
    {
        return double.Parse(value.Trim(), NumberStyles.Number, provider ?? Palette.currentNumberFormat);
    }

    /// <summary>
    /// Parses a money text as shown on the pages, without its currency symbol.
    /// </summary>
    public static double ParseDouble(string value, string currencySymbol, IFormatProvider provider)
    {
        return ParsePrice(value.Replace(currencySymbol, string.Empty), provider);
    }

    public static double ParseDouble(string value, IFormatProvider provider)
    {
        return ParseDouble(value, StringTable.Get(909586859), provider);
    }

    public static double ConvertDollarValueToDouble(string value, IFormatProvider provider) { return ParseDouble(value, provider); }

    /// <summary>
    /// Gets the kind of a symbol: commodities start with '|', indices with '^', currencies end with "=X".
    /// </summary>
    public static SymbolKind GetSymbolKind(string symbol)
    {
        if (string.IsNullOrEmpty(symbol))
        {
            return SymbolKind.None;
        }

        if (symbol[0] == '|')
        {
            return SymbolKind.Commodity;
        }

        if (symbol[0] == '^')
        {
            return SymbolKind.Index;
        }

        return symbol.EndsWith(StringTable.Get(909586900), StringComparison.OrdinalIgnoreCase) ? SymbolKind.Currency : SymbolKind.Stock;
    }

    /// <summary>
    /// Gets SymbolKind.Forex for a stock listed on a foreign exchange (a symbol with a market suffix), the symbol's kind otherwise.
    /// </summary>
    public static SymbolKind IsForex(string symbol)
    {
        SymbolKind kind = GetSymbolKind(symbol);
        return kind == SymbolKind.Stock && symbol.IndexOf('.') > 0 ? SymbolKind.Forex : kind;
    }

    public static bool IsCurrency(string symbol)
    {
        return GetSymbolKind(symbol) == SymbolKind.Currency;
    }

    public static bool IsCurrencySymbol(string symbol) { return IsCurrency(symbol); }

    /// <summary>
    /// Whether the symbol is priced in another currency than the dollar.
    /// </summary>
    public static bool IsForeignSymbol(string symbol)
    {
        return IsCurrency(symbol) || IsForex(symbol) == SymbolKind.Forex;
    }

    public static bool IsEmail(string text)
    {
        return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
    }

    /// <summary>
    /// Whether the text is a user name or an e-mail address.
    /// </summary>
    public static bool IsValidInput(string text)
    {
        return !string.IsNullOrWhiteSpace(text) && (text.IndexOf('@') < 0 || IsEmail(text));
    }

    public static bool ContainsOnlyDigits(string text)
    {
        return text.All(char.IsDigit);
    }

    public static bool AreClose(double first, double second)
    {
        return Math.Abs(first - second) < 0.0001;
    }

    public static bool AreEqual(double first, double second)
    {
        return Math.Abs(first - second) < Tolerance;
    }

    /// <summary>
    /// Gets the number of shares of the symbol held in the account.
    /// </summary>
    public static long GetOwnedShares(string symbol)
    {
        long shares = 0;
        foreach (StockItem item in GamePages.Instance().GetAccountStocksSource())
        {
            if (item.Symbol == symbol)
            {
                shares += item.GetLots();
            }
        }

        return shares;
    }
}
