/*
 * Backs one row of a currency overview list: each item is tied to a position in a quote table that
 * all items share, and it derives its currency, country text, dollar, euro and yen prices and its
 * symbol from the entry at that position. The table is set for the whole class through SetRates,
 * and every price property looks it up again on each read. Theme-dependent brushes and icons are
 * chosen in the constructor from AppUtilities.CurrentTheme. The watch icon and sell visibility are
 * recomputed from watcher settings and the account through UpdateWatchIcon and
 * UpdateSellVisibility.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using StockWatch;

/// <summary>
/// currency overview entry.
/// </summary>
public sealed class CurrencyItem : NotifyingModel
{
    // last quoted prices -> currency: time, price
    private static Dictionary<string, Pair<DateTime, double>> quotedPrices;

    // colors
    private int index;                                // index of entry
    private Brush countryColor;                       // color for the text of the country
    private Brush quotationColor;                     // color for the quotation
    private Brush indexColor;                         // indexrelated color text

    // icon-related
    private ImageSource iconBuy;                      // symbol for buy
    private ImageSource iconSell;                     // symbol for sell
    private ImageSource iconChart;                    // symbol for chart
    private ImageSource iconWatch;                    // symbol for watcher
    private Visibility iconBuyVisible;                // visibility of symbol for buy
    private Visibility iconSellVisible;               // visibility of symbol for sell
    private Visibility iconChartVisible;              // visibility of symbol for chart
    private Visibility iconWatchVisible;              // visibility of symbol for watcher

    /// <summary>
    /// i is the position of this item's entry in the enumeration order of the shared rate table,
    /// not a key; brushes and icons are fixed here for the theme that is current at construction.
    /// </summary>
    public CurrencyItem(int i)
    {
        // index
        this.index = i;

        // colors 
        ColorTheme theme = AppUtilities.CurrentTheme();

        this.countryColor = theme == ColorTheme.Dark ? Palette.lossRedBrush : Palette.lossBrush;
        this.indexColor = theme == ColorTheme.Dark ? Palette.brightGainBrush : Palette.gainGreenBrush;
        this.quotationColor = theme == ColorTheme.Dark ? Palette.tealAccentBrush : Palette.blueAccentBrush;

        // icons
        this.iconBuy = theme == ColorTheme.Dark ? new BitmapImage(new Uri(StringTable.Icons_Buy_DarkTheme, UriKind.Relative)) : new BitmapImage(new Uri(StringTable.Icons_Buy_BrightTheme, UriKind.Relative));
        this.iconSell = theme == ColorTheme.Dark ? new BitmapImage(new Uri(StringTable.Icons_Sell_BrightTheme, UriKind.Relative)) : new BitmapImage(new Uri(StringTable.Icons_Sell_DarkTheme, UriKind.Relative));
        this.iconChart = theme == ColorTheme.Dark ? new BitmapImage(new Uri(StringTable.Icons_Chart_BrightTheme, UriKind.Relative)) : new BitmapImage(new Uri(StringTable.Icons_Chart_DarkTheme, UriKind.Relative));

        // visibility
        this.iconBuyVisible = Visibility.Visible;
        this.iconSellVisible = Visibility.Visible;
        this.iconChartVisible = Visibility.Visible;
        this.iconWatchVisible = Visibility.Visible;

        // init stuff
        this.UpdateWatchIcon();
        // Both calls read Symbol, which comes from the shared rates, so SetRates has to run before
        // items are built or both lookups use only the fixed suffix; the constructor's call to
        // UpdateWatchIcon is what first sets iconWatch.
        this.UpdateSellVisibility();
    }

    /// <summary>
    /// Left null, so ResourceManager.GetString resolves country names with the current UI culture.
    /// </summary>
    private static System.Globalization.CultureInfo ResourceCulture = null;

    public static Dictionary<string, Pair<DateTime, double>> GetRates()
    {
        return CurrencyItem.quotedPrices;
    }

    /// <summary>
    /// The table is held by reference and shared by every item; replacing it changes what all
    /// existing items read, but raises no change notifications.
    /// </summary>
    public static void SetRates(Dictionary<string, Pair<DateTime, double>> rates)
    {
        CurrencyItem.quotedPrices = rates;
    }

    /// <summary>
    /// Walks the shared table in its enumeration order and returns the entry whose position equals
    /// Index; for example, Index 2 returns the third pair enumerated.
    /// </summary>
    public KeyValuePair<string, Pair<DateTime, double>> GetSelectedRate()
    {
        int i = 0;

        if (CurrencyItem.GetRates() != null)
        {
            foreach (KeyValuePair<string, Pair<DateTime, double>> rate in CurrencyItem.GetRates())
            {
                if (i++ == this.Index)
                {
                    return rate;
                }
            }
        }

        // With no table, or with Index at or beyond its count, a placeholder with an empty key,
        // the current time and a price of 0 is returned, so callers get no exception here.
        Pair<DateTime, double> empty = new Pair<DateTime, double>(DateTime.Now, 0d);
        return new KeyValuePair<string, Pair<DateTime, double>>(string.Empty, empty);
    }

    public int Index
    {
        [System.Diagnostics.DebuggerStepThrough]
        get
        {
            return this.index;
        }
    }

    public string Currency
    {
        get
        {
            return this.GetSelectedRate().Key;
        }
    }

    public string CountryOfCurrency
    {
        get
        {
            // The currency key itself is used as the resource name; a key with no matching
            // resource gives null.
            return LocalizedStrings.GetResourceManager().GetString(this.GetSelectedRate().Key, CurrencyItem.ResourceCulture);
        }
    }

    public string InDollar 
    {
        get
        {
            // Any exception during lookup or formatting leaves the default text, so the binding
            // shows a placeholder instead of failing.
            string s = StringTable.DefaultValue;

            try
            {
                s = AppUtilities.FormatPriceFull(this.GetSelectedRate().Value.GetSecond(), string.Empty, true, StringTable.Get(909575031));
                s = s.Replace(StringTable.US, string.Empty);
            }
            catch(Exception )
            {
            }
            
            return s;
        }
    }

    public string InEuro
    {
        get
        {
            string s = StringTable.DefaultValue;

            try
            {
                double rate = this.GetSelectedRate().Value.GetSecond();
                double euroRate = CurrencyItem.quotedPrices[StringTable.EURUSD].GetSecond();
                // The selected rate is divided by the EURUSD quote from the same table; for
                // example, 1.5 with EURUSD at 1.2 gives 1.25. A missing EURUSD key throws
                // KeyNotFoundException, which is caught below; a zero quote does not throw,
                // because double division yields infinity.
                double result = rate / euroRate;
                s = AppUtilities.FormatPriceFull(result, string.Empty, true, StringTable.Get(909575031));
                s = s.Replace(StringTable.US, string.Empty);
            }
            catch(Exception )
            {
            }
            
            return s;
        }
    }

    public string InYen
    {
        get
        {
            string s = StringTable.DefaultValue;

            try
            {
                double rate = this.GetSelectedRate().Value.GetSecond();
                double yenRate = CurrencyItem.quotedPrices[StringTable.USDJPY].GetSecond();
                // Same conversion against the USDJPY quote; for example, 1.5 over 150 gives 0.01,
                // and a missing key falls back to the default text.
                double result = rate / yenRate;
                s = AppUtilities.FormatPriceFull(result, string.Empty, true, StringTable.Get(909575031));
                s = s.Replace(StringTable.US, string.Empty);
            }
            catch(Exception )
            {
            }

            return s;
        }
    }

    public Brush CountryColor
    {
        get
        {
            return this.countryColor;
        }
        set
        {
            this.countryColor = value;
        }
    }

    public Brush QuotationColor
    {
        get
        {
            return this.quotationColor;
        }
    }

    public Brush IndexColor
    {
        get
        {
            return this.indexColor;
        }
    }

    public ImageSource BuyIcon
    {
        [System.Diagnostics.DebuggerStepThrough]
        get
        {
            return this.iconBuy;
        }
    }

    public ImageSource SellIcon
    {
        [System.Diagnostics.DebuggerStepThrough]
        get
        {
            return this.iconSell;
        }
        set
        {
            this.iconSell = value;
        }
    }

    public ImageSource ChartIcon
    {
        [System.Diagnostics.DebuggerStepThrough]
        get
        {
            return this.iconChart;
        }
    }

    public ImageSource WatchIcon
    {
        [System.Diagnostics.DebuggerStepThrough]
        get
        {
            return this.iconWatch;
        }
        set
        {
            this.iconWatch = value;
            // Only this setter and IconSellVisible raise a change notification; values written
            // through the other setters are not announced to bindings.
            NotifyPropertyChanged(StringTable.Misc_WatchIcon);
        }
    }

    public Visibility IconBuyVisible
    {
        [System.Diagnostics.DebuggerStepThrough]
        get
        {
            return this.iconBuyVisible;
        }
        set
        {
            this.iconBuyVisible = value;
        }
    }

    public Visibility IconSellVisible
    {
        [System.Diagnostics.DebuggerStepThrough]
        get
        {
            return this.iconSellVisible;
        }
        set
        {
            this.iconSellVisible = value;
            NotifyPropertyChanged(StringTable.Misc_IconSellVisible);
        }
    }

    public Visibility IconChartVisible
    {
        [System.Diagnostics.DebuggerStepThrough]
        get
        {
            return this.iconChartVisible;
        }
        set
        {
            this.iconChartVisible = value;
        }
    }

    public Visibility IconWatchVisible
    {
        [System.Diagnostics.DebuggerStepThrough]
        get
        {
            return this.iconWatchVisible;
        }
        set
        {
            this.iconWatchVisible = value;
        }
    }

    public void UpdateWatchIcon()
    {
        ColorTheme theme = AppUtilities.CurrentTheme();
        bool watched = false;

        // The item counts as watched if any watcher has a Symbol equal to this item's Symbol; the
        // loop stops at the first match.
        foreach (WatcherData data in AppSettings.GetWatchers())
        {
            if (data.Symbol == this.Symbol)
            {
                watched = true;
                break;
            }
        }

        // Picks one of four icons, watched or not crossed with dark or bright theme, using the
        // theme current at this call rather than the one at construction.
        string iconItem = watched ? (theme == ColorTheme.Dark ? StringTable.Toggle_Up_On_DarkTheme : StringTable.Toggle_Up_On_BrightTheme) : (theme == ColorTheme.Dark ? StringTable.Toggle_Up_Off_DarkTheme : StringTable.Toggle_Up_Off_BrightTheme);
        this.WatchIcon =  new BitmapImage(new Uri(iconItem, UriKind.Relative));
    }

    public void UpdateSellVisibility()
    {
        // The sell icon shows only while FindStockInAccount returns an entry for this symbol;
        // besides the constructor, this is the only place the visibility is recomputed from the
        // account.
        this.IconSellVisible = AppUtilities.FindStockInAccount(this.Symbol) != null ? Visibility.Visible : Visibility.Collapsed;
    }

    // height of an entry in the list
    public int EntryHeight
    {
        get
        { 
            // Fixed at 100 for every item, regardless of content.
            return 100;
        }
    }

    public string Symbol
    {
        get
        {
            // The symbol is the currency key plus a fixed suffix, so it follows whatever entry
            // sits at Index; for the placeholder entry it is just the suffix.
            return this.Currency + StringTable.Get(909586900);
        }
    }
}
