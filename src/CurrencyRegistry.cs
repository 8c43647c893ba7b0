/*
 * Maps the market suffix of a quote symbol to the currency its prices are in, and that currency to
 * the text stored as its sign. Both tables are static and are filled once by the private
 * constructor, which runs from the static initializer of instance. Static field initializers run
 * in textual order, so dictQuote and currencyNames already exist when it runs; moving instance
 * above them would leave them null. GetCurrencyCode goes from symbol to currency code through
 * dictQuote, while GetCurrencySymbol goes on from that code through currencyNames, falling back to
 * StringTable.US where a step has no match.
 */
using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// registry of currencies and their names.
/// </summary>
public sealed class CurrencyRegistry
{
    // markets by the suffix of their symbols, with their currencies
    private static Dictionary<string, CurrencyInfo> dictQuote = new Dictionary<string, CurrencyInfo>();

    // external list with currency names
    public static Dictionary<string, string> currencyNames = new Dictionary<string, string>();

    /// <summary>
    /// constructor, fill lists with currencies and names.
    /// </summary>
    private CurrencyRegistry()
    {
        // If any Add fails, for instance on a key added twice, the catch rethrows; because this
        // runs during static initialization, the failure surfaces as a TypeInitializationException
        // on first use of the class.
        try
        {
            // currencies
            dictQuote.Add(StringTable.Get(909578593), new CurrencyInfo(StringTable.Get(909578593), StringTable.Get(909578604), StringTable.Get(909578505), StringTable.ToUSDollar));
            // Each entry is keyed by the same string that becomes its Symbol, followed by a name,
            // a country and the currency code; every code used in this list is also a key of
            // currencyNames below, which GetCurrencySymbol needs to find a sign.
            dictQuote.Add(StringTable.Get(909578536), new CurrencyInfo(StringTable.Get(909578536), StringTable.Get(909578711), StringTable.Get(909578505), StringTable.ToUSDollar));
            dictQuote.Add(StringTable.Get(909578741), new CurrencyInfo(StringTable.Get(909578741), StringTable.Get(909578720), StringTable.Get(909578505), StringTable.ToUSDollar));
            dictQuote.Add(StringTable.Get(909578626), new CurrencyInfo(StringTable.Get(909578626), StringTable.Get(909578633), StringTable.Get(909578505), StringTable.ToUSDollar));
            dictQuote.Add(StringTable.Get(909578669), new CurrencyInfo(StringTable.Get(909578669), StringTable.Get(909578328), StringTable.Get(909578505), StringTable.ToUSDollar));
            dictQuote.Add(StringTable.Get(909578367), new CurrencyInfo(StringTable.Get(909578367), StringTable.Get(909578341), StringTable.Get(909578505), StringTable.ToUSDollar));
            dictQuote.Add(StringTable.Get(909578245), new CurrencyInfo(StringTable.Get(909578245), StringTable.Get(909578291), StringTable.Get(909578505), StringTable.ToUSDollar));
            // Entries whose currency is not ToUSDollar carry codes that GetCurrencyCode hands back
            // to callers as rate keys.
            dictQuote.Add(StringTable.Get(909578273), new CurrencyInfo(StringTable.Get(909578273), StringTable.Get(909578287), StringTable.Get(909578445), StringTable.Get(909587183)));
            // EURUSD serves both as a currency code here and as the key of the euro quote that
            // CurrencyItem.InEuro divides by.
            dictQuote.Add(StringTable.Get(909578493), new CurrencyInfo(StringTable.Get(909578493), StringTable.Get(909578475), StringTable.Get(909578375), StringTable.EURUSD));
            dictQuote.Add(StringTable.Get(909578417), new CurrencyInfo(StringTable.Get(909578417), StringTable.Get(909578431), StringTable.Get(909579103), StringTable.Get(909587093)));
            dictQuote.Add(StringTable.Get(909579087), new CurrencyInfo(StringTable.Get(909579087), StringTable.Get(909579125), StringTable.Get(909579010), StringTable.Get(909587780)));
            dictQuote.Add(StringTable.Get(909579023), new CurrencyInfo(StringTable.Get(909579023), StringTable.Get(909579061), StringTable.Get(909579222), StringTable.Get(909587727)));
            // Several suffixes can share one country and currency code, as this entry does with
            // the one above; the keys must still be distinct, since Add throws on a duplicate.
            dictQuote.Add(StringTable.Get(909579203), new CurrencyInfo(StringTable.Get(909579203), StringTable.Get(909579208), StringTable.Get(909579222), StringTable.Get(909587727)));
            dictQuote.Add(StringTable.Get(909579239), new CurrencyInfo(StringTable.Get(909579239), StringTable.Get(909579245), StringTable.Get(909579151), StringTable.Get(909587884)));
            dictQuote.Add(StringTable.Get(909579195), new CurrencyInfo(StringTable.Get(909579195), StringTable.Get(909579169), StringTable.Get(909578819), StringTable.Get(909587546)));
            dictQuote.Add(StringTable.Get(909578831), new CurrencyInfo(StringTable.Get(909578831), StringTable.Get(909578869), StringTable.Get(909578819), StringTable.Get(909587546)));
            dictQuote.Add(StringTable.Get(909578775), new CurrencyInfo(StringTable.Get(909578775), StringTable.Get(909578781), StringTable.Get(909578813), StringTable.Get(909588438)));
            dictQuote.Add(StringTable.Get(909578799), new CurrencyInfo(StringTable.Get(909578799), StringTable.Get(909578965), StringTable.Get(909578948), StringTable.EURUSD));
            dictQuote.Add(StringTable.Get(909578993), new CurrencyInfo(StringTable.Get(909578993), StringTable.Get(909579007), StringTable.Get(909578948), StringTable.EURUSD));
            dictQuote.Add(StringTable.Get(909578906), new CurrencyInfo(StringTable.Get(909578906), StringTable.Get(909578880), StringTable.Get(909578940), StringTable.EURUSD));
            dictQuote.Add(StringTable.Get(909578926), new CurrencyInfo(StringTable.Get(909578926), StringTable.Get(909579604), StringTable.Get(909578940), StringTable.EURUSD));
            dictQuote.Add(StringTable.Get(909579632), new CurrencyInfo(StringTable.Get(909579632), StringTable.Get(909579646), StringTable.Get(909578940), StringTable.EURUSD));
            dictQuote.Add(StringTable.Get(909579550), new CurrencyInfo(StringTable.Get(909579550), StringTable.Get(909579527), StringTable.Get(909578940), StringTable.EURUSD));
            dictQuote.Add(StringTable.Get(909579558), new CurrencyInfo(StringTable.Get(909579558), StringTable.Get(909579564), StringTable.Get(909578940), StringTable.EURUSD));
            dictQuote.Add(StringTable.Get(909579721), new CurrencyInfo(StringTable.Get(909579721), StringTable.Get(909579767), StringTable.Get(909578940), StringTable.EURUSD));
            dictQuote.Add(StringTable.Get(909579664), new CurrencyInfo(StringTable.Get(909579664), StringTable.Get(909579678), StringTable.Get(909578940), StringTable.EURUSD));
            dictQuote.Add(StringTable.Get(909579706), new CurrencyInfo(StringTable.Get(909579706), StringTable.Get(909579680), StringTable.Get(909578940), StringTable.EURUSD));
            dictQuote.Add(StringTable.Get(909579331), new CurrencyInfo(StringTable.Get(909579331), StringTable.Get(909579337), StringTable.Get(909578940), StringTable.EURUSD));
            dictQuote.Add(StringTable.Get(909579364), new CurrencyInfo(StringTable.Get(909579364), StringTable.Get(909579282), StringTable.Get(909579277), StringTable.Get(909588845)));
            dictQuote.Add(StringTable.Get(909579325), new CurrencyInfo(StringTable.Get(909579325), StringTable.Get(909579307), StringTable.Get(909579463), StringTable.Get(909588884)));
            dictQuote.Add(StringTable.Get(909579507), new CurrencyInfo(StringTable.Get(909579507), StringTable.Get(909579513), StringTable.Get(909579463), StringTable.Get(909588884)));
            dictQuote.Add(StringTable.Get(909579392), new CurrencyInfo(StringTable.Get(909579392), StringTable.Get(909579406), StringTable.Get(909579435), StringTable.Get(909588799)));
            dictQuote.Add(StringTable.Get(909580123), new CurrencyInfo(StringTable.Get(909580123), StringTable.Get(909580097), StringTable.Get(909580131), StringTable.Get(909588947)));
            dictQuote.Add(StringTable.Get(909580140), new CurrencyInfo(StringTable.Get(909580140), StringTable.Get(909580058), StringTable.Get(909580081), StringTable.EURUSD));
            dictQuote.Add(StringTable.Get(909580093), new CurrencyInfo(StringTable.Get(909580093), StringTable.Get(909580075), StringTable.Get(909580231), StringTable.Get(909589440)));
            dictQuote.Add(StringTable.Get(909580272), new CurrencyInfo(StringTable.Get(909580272), StringTable.Get(909580286), StringTable.Get(909580185), StringTable.EURUSD));
            dictQuote.Add(StringTable.Get(909580175), new CurrencyInfo(StringTable.Get(909580175), StringTable.Get(909580213), StringTable.Get(909579866), StringTable.Get(909589226)));
            dictQuote.Add(StringTable.Get(909579848), new CurrencyInfo(StringTable.Get(909579848), StringTable.Get(909579894), StringTable.Get(909579884), StringTable.Get(909589085)));
            dictQuote.Add(StringTable.Get(909579801), new CurrencyInfo(StringTable.Get(909579801), StringTable.Get(909579783), StringTable.Get(909579814), StringTable.Get(909590401)));
            dictQuote.Add(StringTable.Get(909579990), new CurrencyInfo(StringTable.Get(909579990), StringTable.Get(909579996), StringTable.Get(909580027), StringTable.Get(909588606)));
            dictQuote.Add(StringTable.Get(909580009), new CurrencyInfo(StringTable.Get(909580009), StringTable.Get(909579927), StringTable.Get(909580027), StringTable.Get(909588606)));
            dictQuote.Add(StringTable.Get(909579904), new CurrencyInfo(StringTable.Get(909579904), StringTable.Get(909579918), StringTable.Get(909579945), StringTable.EURUSD));
            dictQuote.Add(StringTable.Get(909580629), new CurrencyInfo(StringTable.Get(909580629), StringTable.Get(909580611), StringTable.Get(909579945), StringTable.EURUSD));
            dictQuote.Add(StringTable.Get(909580671), new CurrencyInfo(StringTable.Get(909580671), StringTable.Get(909580645), StringTable.Get(909579945), StringTable.EURUSD));
            dictQuote.Add(StringTable.Get(909580554), new CurrencyInfo(StringTable.Get(909580554), StringTable.Get(909580592), StringTable.Get(909579945), StringTable.EURUSD));
            dictQuote.Add(StringTable.Get(909580585), new CurrencyInfo(StringTable.Get(909580585), StringTable.Get(909580759), StringTable.Get(909579945), StringTable.EURUSD));
            dictQuote.Add(StringTable.Get(909580787), new CurrencyInfo(StringTable.Get(909580787), StringTable.Get(909580793), StringTable.Get(909580696), StringTable.Get(909590278)));
            dictQuote.Add(StringTable.Get(909580677), new CurrencyInfo(StringTable.Get(909580677), StringTable.Get(909580723), StringTable.Get(909580708), StringTable.Get(909587841)));
            dictQuote.Add(StringTable.Get(909580378), new CurrencyInfo(StringTable.Get(909580378), StringTable.Get(909580353), StringTable.Get(909580415), StringTable.Get(909582755)));
            dictQuote.Add(StringTable.Get(909580392), new CurrencyInfo(StringTable.Get(909580392), StringTable.Get(909580310), StringTable.Get(909580415), StringTable.Get(909582755)));
            dictQuote.Add(StringTable.Get(909580338), new CurrencyInfo(StringTable.Get(909580338), StringTable.Get(909580347), StringTable.Get(909580503), StringTable.Get(909588184)));

            // currency names
            currencyNames.Add(StringTable.ToUSDollar, StringTable.US);
            // Maps each currency code to the text GetCurrencySymbol returns for it; where key and
            // value are the same string, the code itself is the returned text.
            currencyNames.Add(StringTable.Get(909587183), StringTable.Get(909580488));
            currencyNames.Add(StringTable.Get(909587093), StringTable.Get(909587093));
            currencyNames.Add(StringTable.Get(909587780), StringTable.Get(909580529));
            currencyNames.Add(StringTable.Get(909587727), StringTable.Get(909587727));
            currencyNames.Add(StringTable.Get(909587841), StringTable.Get(909580542));
            currencyNames.Add(StringTable.Get(909587884), StringTable.Get(909587884));
            currencyNames.Add(StringTable.Get(909587546), StringTable.Get(909587546));
            currencyNames.Add(StringTable.Get(909588438), StringTable.Get(909588438));
            // Mapping EURUSD here lets forex symbols on euro markets get their own sign rather
            // than the dollar fallback.
            currencyNames.Add(StringTable.EURUSD, StringTable.Get(909580516));
            currencyNames.Add(StringTable.Get(909588184), StringTable.Get(909580525));
            currencyNames.Add(StringTable.Get(909588845), StringTable.Get(909588845));
            currencyNames.Add(StringTable.Get(909588884), StringTable.Get(909580437));
            currencyNames.Add(StringTable.Get(909588799), StringTable.Get(909580418));
            currencyNames.Add(StringTable.Get(909588947), StringTable.Get(909588947));
            // USDJPY is named directly rather than through a market entry; CurrencyItem.InYen
            // divides by the quote stored under this same key in the rate table.
            currencyNames.Add(StringTable.USDJPY, StringTable.Get(909580427));
            currencyNames.Add(StringTable.Get(909588606), StringTable.Get(909588606));
            currencyNames.Add(StringTable.Get(909589440), StringTable.Get(909580467));
            currencyNames.Add(StringTable.Get(909589226), StringTable.Get(909580478));
            currencyNames.Add(StringTable.Get(909589085), StringTable.Get(909580452));
            currencyNames.Add(StringTable.Get(909590278), StringTable.Get(909590278));
            currencyNames.Add(StringTable.Get(909590401), StringTable.Get(909590401));
            currencyNames.Add(StringTable.Get(909582755), StringTable.Get(909580461));
        }
        catch (Exception)
        {
            // Clears the singleton field and rethrows, so the failure is not swallowed and no
            // partly filled registry is kept as the instance.
            instance = null;
            throw;
        }
    }

    // static instance
    private static CurrencyRegistry instance = new CurrencyRegistry();

    /// <summary>
    /// returns the singleton instance
    /// </summary>
    /// <returns>the singleton instance</returns>
    public static CurrencyRegistry GetInstance()
    {
        // Only the instance is returned; the lookup methods are static and reach the shared tables
        // on their own, since any static use already triggers the type initializer that fills
        // them.
        return instance;
    }

    /// <summary>
    /// For a symbol classed as forex whose suffix is a dictQuote key, returns the text stored in
    /// currencyNames for that suffix's currency code; every other case yields StringTable.US.
    /// </summary>
    public static string GetCurrencySymbol(string symbol)
    {
        string currencySymbol = StringTable.US;

        // Any symbol that NumberParser does not class as forex gets StringTable.US without a table
        // lookup.
        if (NumberParser.IsForex(symbol) != SymbolKind.Forex)
        {
            return currencySymbol;
        }

        try
        {
            // the market suffix of the symbol
            symbol = Path.GetExtension(symbol);
        }
        catch (ArgumentException)
        {
            // Path.GetExtension yields the last dot and what follows, e.g. ".XY" for "AB.XY", or
            // an empty string when there is no dot; it can throw ArgumentException on characters
            // invalid in a path, and that case is treated as having no suffix.
            symbol = string.Empty;
        }

        CurrencyInfo currency;
        // Both conditions must hold to replace the default, a non-empty suffix and a dictQuote
        // entry for it; an unknown suffix leaves StringTable.US.
        if (!string.IsNullOrEmpty(symbol) && dictQuote.TryGetValue(symbol, out currency))
        {
            // TryGetValue sets the out value to null on a miss, so the dollar default has to be
            // restored here.
            if (!currencyNames.TryGetValue(currency.Currency, out currencySymbol))
            {
                currencySymbol = StringTable.US;
            }
        }

        return currencySymbol;
    }

    // used as the key of the currency rates
    public static string GetCurrencyCode(string symbol)
    {
        // Unlike GetCurrencySymbol, this does not check the symbol kind: any symbol with a known
        // suffix gets that market's currency code, and everything else gets ToUSDollar.
        string currencyCode = StringTable.ToUSDollar;
        // A symbol beginning with '|' is never split into a suffix and always counts as dollar.
        if (!string.IsNullOrEmpty(symbol) && symbol[0] == '|')
        {
            return currencyCode;
        }

        try
        {
            // the market suffix of the symbol
            symbol = Path.GetExtension(symbol);
        }
        catch (ArgumentException)
        {
            // When the symbol holds characters a path may not contain, no suffix lookup is
            // possible, so the dollar default stands.
            symbol = string.Empty;
        }

        CurrencyInfo currency;
        // A null symbol also ends up here with the dollar default, because Path.GetExtension
        // returns null for null input.
        if (!string.IsNullOrEmpty(symbol))
        {
            if (dictQuote.TryGetValue(symbol, out currency))
            {
                // For example, a symbol whose suffix is the key of a euro-market entry returns
                // EURUSD, which then serves as the key into the rate table.
                currencyCode = currency.Currency;
            }
        }

        return currencyCode;
    }
    
    /// <summary>
    /// Returns the shared dictionary itself, not a copy; currencyNames is also public, so changes
    /// made by callers alter what GetCurrencySymbol finds.
    /// </summary>
    public static Dictionary<string, string> GetCurrencyNames()
    {
        return currencyNames;
    }
}
