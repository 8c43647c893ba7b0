/*
 * Builds the view-model rows that the phone UI binds to (index and commodity entries, watch-list
 * entries, alert and info rows, quote rows, portfolio-graph points), along with shared brushes and
 * cultures and a debug logger. Each row reads the theme from AppUtilities.GetTheme() in its
 * constructor and picks one brush of a Light/Dark pair from Palette, so colors are fixed when the
 * row is created and a theme change needs new rows. Several rows read AppSettings watchers or
 * pending watchers while being built or on every property read, so that data must be loaded first.
 * Only setters that call NotifyPropertyChanged announce later changes to bound views.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Phone.Controls;
using StockWatch;
using TheStockGame;
using TheStockGame.TheStockGameServiceReference;



/*
 * Collection of different classes and functions.
 */


/// <summary>
/// Simple base class for INotifyPropertyChanged members.
/// </summary>
[SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "This can just be an observable object without the need for an event per se.")]
public partial class NotifyingModel : INotifyPropertyChanged
{

    #region INotifyPropertChanged Members

    /// <summary>
    /// Bindings subscribe here. Derived rows raise it through NotifyPropertyChanged with the
    /// property name as a literal string, so renaming a bound property also means updating that
    /// string.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    #endregion

}



/// <summary>
/// Class to hold an entry of the commodities list on the main page: a group title or a commodity.
/// </summary>
public sealed partial class IndexEntryModel : NotifyingModel
{
    #region Private Members



    /// <summary>
    /// Null for a group title row. Every display property checks GetStock() for null and falls back
    /// to empty text or the reduced layout.
    /// </summary>
    TinyStock stock;



    /// <summary>
    /// Raw title; Name passes it through AppUtilities.ChooseLocalizedText on each read.
    /// </summary>
    string title;

    Brush indexColor;



    #endregion Private Members





    #region Constructors



    public IndexEntryModel(string title) : this(null, title) { }



    public IndexEntryModel(TinyStock stock, string title)
    {
        this.stock = stock;



        // This writes to the caller's TinyStock object, so the blanked percentage also shows
        // anywhere else that instance is used. Only this exact string is matched; a zero change
        // formatted in any other way is kept.
        if (stock != null && stock.PercentChange == "0,000 %")
            stock.PercentChange = string.Empty;



        this.title = title;


        // The theme is read once here, so the chosen brush stays the same for the life of the
        // entry.
        var theme = AppUtilities.GetTheme();
        var upROI = theme == ColorTheme.Light ? Palette.brightGainBrush : Palette.gainGreenBrush;
        var downROI = theme == ColorTheme.Light ? Palette.lossRedBrush : Palette.lossBrush;
        var unchangedROI = theme == ColorTheme.Light ? Palette.deepBlueBrush : Palette.purpleBrush;
        var groupColor = theme == ColorTheme.Light ? Palette.tealAccentBrush : Palette.blueAccentBrush;

        // A title row (no stock) always gets the group accent color, whatever the market did.
        if (GetStock() == null)
            IndexColor = groupColor;
        else
        {
            // A small tolerance instead of == 0 lets floating-point noise count as unchanged. For
            // example, a Change of 1e-12 gives the unchanged brush, 0.25 gives the gain brush and
            // -0.25 gives the loss brush.
            if (Math.Abs(GetStock().Change) < 0.000000001)
                IndexColor = unchangedROI;
            else if (GetStock().Change > 0)
                IndexColor = upROI;
            else
                IndexColor = downROI;
        }
    }



    #endregion Constructors





    #region Public Properties



    /// <summary>
    /// Stock name.
    /// </summary>
    public string Name
    {
        get { return AppUtilities.ChooseLocalizedText(title); }
    }

    /// <summary>
    /// The display price. If no downloaded stock is set an empty string is returned.
    /// </summary>
    public string Price
    {
        get
        {
            if (GetStock() == null)
                return string.Empty;

            // The absolute value is formatted and the minus sign is put in front by hand. For
            // example, a Price of -12.5 becomes "-" followed by FormatPriceText(12.5), so the
            // sign's position does not depend on how the formatter handles negatives.
            var price = AppUtilities.FormatPriceText(Math.Abs(GetStock().Price));
            if (GetStock().Price < 0)
                price = "-" + price;
            return price;
        }
    }

    /// <summary>
    /// The display change to last day.
    /// </summary>
    public string Change
    {
        get
        {
            if (GetStock() == null)
                return string.Empty;

            // Same sign handling as Price: a Change of -0.3 becomes "-" plus the formatted 0.3.
            var change = AppUtilities.FormatPriceText(Math.Abs(GetStock().Change));
            if (GetStock().Change < 0)
                change = "-" + change;
            return change;
        }
    }

    /// <summary>
    /// The display percentage change to last day.
    /// </summary>
    public string PercentChange
    {
        get
        {
            if (GetStock() == null)
                return string.Empty;

            return GetStock().PercentChange;
        }
    }

    public int EntryHeight
    {
        get
        {
            // Group title rows are drawn shorter (60) than stock rows (70).
            if (GetStock() == null)
                return 60;

            return 70;
        }
    }

    /// <summary>
    /// Changes the index title to a color that reflects today's stock movement.
    /// </summary>
    public Brush IndexColor
    {
        get { return indexColor; }
        set { indexColor = value; }
    }

    /// <summary>
    /// Returns the required entry style depending if a downloaded stock is set.
    /// </summary>
    public Style Style
    {
        get
        {
            // The key names must exist in the application resources. The "as" cast gives null if
            // the key is missing or holds something other than a Style.
            var styleKey = GetStock() == null ? "AllStocksReducedListEntryStyle" : "AllStocksFullListEntryStyle";
            return Application.Current.Resources[styleKey] as Style;
        }
    }



    #endregion Public Properties
}



/// <summary>
/// Class to hold an entry of the watch list on the watch page.
/// </summary>
public sealed partial class WatchedStockModel
{
    #region Private Members



    /// <summary>
    /// Static, so one highlighted watcher name is shared by all rows. StockColor compares each
    /// row's watcher name against GetHighlightedWatcherName().
    /// </summary>
    static string highlightedWatcherName;



    /// <summary>
    /// Position in AppSettings.GetWatchers(). Every display property indexes that list again on
    /// each read, so the row goes stale or out of range if the list is reordered or shrunk while it
    /// is bound.
    /// </summary>
    int index;

    Brush stockColor;

    Brush highlightColor;

    Brush priceColor;

    Brush lowColor;

    Brush highColor;

    Visibility deleteIconLightVisible;

    Visibility deleteIconDarkVisible;



    #endregion Private Members



    #region Constructors



    /// <summary>
    /// The constructor only stores the index and theme brushes. Watcher data is read lazily through
    /// the properties.
    /// </summary>
    public WatchedStockModel(int i)
    {
        index = i;

        var theme = AppUtilities.GetTheme();
        highlightColor = theme == ColorTheme.Light ? Palette.crimsonBrush : Palette.negativeRedBrush;
        stockColor = theme == ColorTheme.Light ? Palette.tealAccentBrush : Palette.blueAccentBrush;
        priceColor = theme == ColorTheme.Light ? Palette.tealAccentBrush : Palette.blueAccentBrush;
        lowColor = theme == ColorTheme.Light ? Palette.lossRedBrush : Palette.lossBrush;
        highColor = theme == ColorTheme.Light ? Palette.brightGainBrush : Palette.gainGreenBrush;

        // Visibility fields start at their default, Visible, so exactly one of the two delete
        // icons is collapsed. Outside the dark theme the "light" field is collapsed and the "dark"
        // one stays visible; in the dark theme it is the other way round.
        if (AppUtilities.GetTheme() != ColorTheme.Dark)
            deleteIconLightVisible = Visibility.Collapsed;
        else
            deleteIconDarkVisible = Visibility.Collapsed;
    }



    #endregion Constructors



    #region Public Properties



    public int Index
    {
        get { return index; }
    }



    public string StockName
    {
        get
        {
            // In the designer no settings are available, so an empty string is returned instead of
            // indexing the watcher list.
            return DesignerProperties.IsInDesignTool ? string.Empty : AppUtilities.ChooseLocalizedText(AppSettings.GetWatchers()[Index].Name);
        }
    }



    public string Price
    {
        get
        {
            return DesignerProperties.IsInDesignTool ? string.Empty : AppSettings.GetWatchers()[Index].PriceStart.ToString();
        }
    }



    public string LowPrice
    {
        get
        {
            // The conditionals nest to the right: designer gives empty text, a negative goal gives
            // "-", and otherwise the goal value is formatted with the current culture. For
            // example, a PriceGoalDown of -1 shows "-" and 42.5 shows "42.5" or "42,5" depending
            // on culture.
            return DesignerProperties.IsInDesignTool ? string.Empty : AppSettings.GetWatchers()[Index].PriceGoalDown < 0 ? "-" : AppSettings.GetWatchers()[Index].PriceGoalDown.ToString();
        }
    }



    public string HighPrice
    {
        get
        {
            // Same rule as LowPrice, applied to PriceGoalUp.
            return DesignerProperties.IsInDesignTool ? string.Empty : AppSettings.GetWatchers()[Index].PriceGoalUp < 0 ? "-" : AppSettings.GetWatchers()[Index].PriceGoalUp.ToString();
        }
    }



    public Brush StockColor
    {
        get
        {
            if (!DesignerProperties.IsInDesignTool)
            {
                // Matching is by name, so every watcher row whose name equals the highlighted name
                // gets the highlight color, not only the row at one index.
                if (AppSettings.GetWatchers()[Index].Name != GetHighlightedWatcherName())
                    return stockColor;
                else
                    return GetHighlightColor();
            }
            else
                return stockColor;
        }
    }



    public Brush PriceColor
    {
        get { return priceColor; }
    }



    public Brush LowColor
    {
        get { return lowColor; }
    }



    public Brush HighColor
    {
        get { return highColor; }
    }



    public Visibility DeleteIconLightVisible
    {
        get { return deleteIconLightVisible; }
    }



    public Visibility DeleteIconDarkVisible
    {
        get { return deleteIconDarkVisible; }
    }



    #endregion Public Properties
}



/// <summary>
/// Statics class for colors and number formats.
/// </summary>
[SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors", Justification = "Default constructor is fine.")]
public static class Palette
{
    #region Public Members to access cultures



    /// <summary>
    /// A clone taken once at type initialization gives a writable copy that does not follow later
    /// changes to the thread's current culture.
    /// </summary>
    public static readonly CultureInfo currentCulture = (CultureInfo)CultureInfo.CurrentCulture.Clone();

    public static readonly NumberFormatInfo currentNumberFormat = currentCulture.NumberFormat;

    /// <summary>
    /// A fixed culture looked up from the string table, for formats that must not depend on the
    /// device locale.
    /// </summary>
    public static readonly CultureInfo fixedCulture = new CultureInfo(StringTable.Get(909583113));

    public static readonly NumberFormatInfo fixedNumberFormat = fixedCulture.NumberFormat;



    #endregion Public Members to access cultures





    #region Public Members to access colors



    /// <summary>
    /// Each brush is a single shared instance used by every row. Rows choose between the members of
    /// a pair by theme, so changing a brush here changes every row that uses it.
    /// </summary>
    public static readonly Brush negativeRedBrush  = new SolidColorBrush(Color.FromArgb(255, 255,   0,   0));

    public static readonly Brush crimsonBrush      = new SolidColorBrush(Color.FromArgb(255, 255,   0,   0));



    public static readonly Brush blueBrush         = new SolidColorBrush(Color.FromArgb(255,   9,  31, 248));

    public static readonly Brush tealBrush         = new SolidColorBrush(Color.FromArgb(255,  14, 243, 211));

    public static readonly Brush purpleBrush       = new SolidColorBrush(Color.FromArgb(255, 102,  16, 202));

    public static readonly Brush deepBlueBrush     = new SolidColorBrush(Color.FromArgb(255,   9,  61, 251));



    public static readonly Brush lossBrush         = new SolidColorBrush(Color.FromArgb(255, 255,   0,   0));

    public static readonly Brush lossRedBrush      = new SolidColorBrush(Color.FromArgb(255, 255,   0,   0));



    public static readonly Brush gainGreenBrush    = new SolidColorBrush(Color.FromArgb(255,  62, 175,  12));

    public static readonly Brush brightGainBrush   = new SolidColorBrush(Color.FromArgb(255,  82, 243,  11));



    public static readonly Brush blueAccentBrush   = new SolidColorBrush(Color.FromArgb(255,   9,  31, 248));

    public static readonly Brush tealAccentBrush   = new SolidColorBrush(Color.FromArgb(255,  14, 243, 211));



    public static readonly Brush alertRedBrush     = new SolidColorBrush(Color.FromArgb(255, 255,   0,   0));

    public static readonly Brush warningRedBrush   = new SolidColorBrush(Color.FromArgb(255, 255,   0,   0));



    /// <summary>
    /// Plain colors rather than brushes, for places that need a Color value.
    /// </summary>
    public static readonly Color whiteColor = Color.FromArgb(255, 255, 255, 255);

    public static readonly Color blackColor = Color.FromArgb(255, 0, 0, 0);



    #endregion Public Members to access colors
}



/// <summary>
/// Class to hold an entry of the price alert and info list on the info page.
/// </summary>
public sealed partial class StockActionRow : NotifyingModel
{
    #region Private Members



    /// <summary>
    /// Text shown in the row. The constructor also checks its prefix to choose the hint color.
    /// </summary>
    string infoText;

    string symbol;



    Brush alertTextColor;

    Brush hintTextColor;

    Brush infoColor;



    FontWeight weight;



    /// <summary>
    /// Row position in the info list. Rows 0 to N, where N is the number of pending watchers, form
    /// the alert block: row 0 is its bold heading, and rows 1 to N carry the action icons.
    /// </summary>
    int index;



    ImageSource buyIcon;

    ImageSource sellIcon;

    ImageSource chartIcon;

    ImageSource deleteIcon;



    /// <summary>
    /// These three fields keep their default of Visible unless the constructor collapses them.
    /// </summary>
    Visibility iconsVisible;

    Visibility iconSellVisible;

    Visibility iconChartVisible;



    #endregion Private Members





    #region Constructors



    public StockActionRow(int index, string infoText, string symbol = "", SymbolKind symbolKind = SymbolKind.Regular)
    {
        this.Index = index;
        this.infoText = infoText;
        this.symbol = symbol;



        var theme = AppUtilities.GetTheme();
        alertTextColor = theme == ColorTheme.Light ? Palette.lossRedBrush : Palette.lossBrush;
        infoColor = theme == ColorTheme.Light ? Palette.tealAccentBrush : Palette.blueAccentBrush;
        hintTextColor = theme == ColorTheme.Light ? Palette.deepBlueBrush : Palette.purpleBrush;

        // Rows inside the alert block get the alert color. For example, with 3 pending watchers,
        // rows 0 to 3 (Index < 4) are recolored and row 4 onward keeps the info color.
        if (AppSettings.GetPendingWatchers().Count > 0 && Index < AppSettings.GetPendingWatchers().Count + 1)
            infoColor = GetAlertColor();

        // This check runs after the alert check, so a row whose text starts with either
        // string-table prefix gets the hint color even inside the alert block.
        if (InfoText.StartsWith(StringTable.Get(909583151)) ||
            InfoText.StartsWith(StringTable.Get(909583321)))
            infoColor = GetHintTextColor();

        // Only the first row, the heading of the alert block, is bold, and only when pending
        // watchers exist.
        Weight = AppSettings.GetPendingWatchers().Count > 0 && Index == 0 ? FontWeights.Bold : FontWeights.Normal;

        buyIcon = (theme == ColorTheme.Light) ?
            new BitmapImage(new Uri("/Images/quickbuy-black.png", UriKind.Relative)) :
            new BitmapImage(new Uri("/Images/quickbuy-white.png", UriKind.Relative));
        sellIcon = (theme == ColorTheme.Light) ?
            new BitmapImage(new Uri("/Images/quicksell-black.png", UriKind.Relative)) :
            new BitmapImage(new Uri("/Images/quicksell-white.png", UriKind.Relative));
        chartIcon = (theme == ColorTheme.Light) ?
            new BitmapImage(new Uri("/Images/chart-silhouette-black.png", UriKind.Relative)) :
            new BitmapImage(new Uri("/Images/chart-silhouette-white.png", UriKind.Relative));
        deleteIcon = (theme == ColorTheme.Light) ?
            new BitmapImage(new Uri("/Images/delete-black.png", UriKind.Relative)) :
            new BitmapImage(new Uri("/Images/delete-white.png", UriKind.Relative));

        // With no pending watchers, on the heading row, or past the alert block, all action icons
        // are hidden. Inside the block, only the sell icon is hidden when GetOwnedStock() finds
        // nothing.
        if (AppSettings.GetPendingWatchers().Count == 0 || Index == 0 || Index >= AppSettings.GetPendingWatchers().Count + 1)
        {
            iconsVisible = Visibility.Collapsed;
            iconChartVisible = Visibility.Collapsed;
            iconSellVisible = Visibility.Collapsed;
        }
        else if (GetOwnedStock() == null)
            iconSellVisible = Visibility.Collapsed;

        // This runs last, so index symbols never show the chart icon, even on an alert row whose
        // other icons are visible.
        if (symbolKind == SymbolKind.Index)
            iconChartVisible = Visibility.Collapsed;
    }



    #endregion Constructors





    #region Public Properties



    public string InfoText
    {
        get { return infoText; }
    }



    public string Symbol
    {
        get { return symbol; }
    }



    public Brush InfoColor
    {
        get { return infoColor; }
    }



    public FontWeight Weight
    {
        get { return weight; }
        set { weight = value; }
    }



    public int Index
    {
        get { return index; }
        set { index = value; }
    }



    public ImageSource BuyIcon
    {
        get { return buyIcon; }
    }



    public ImageSource SellIcon
    {
        get { return sellIcon; }
    }



    public ImageSource ChartIcon
    {
        get { return chartIcon; }
    }



    public ImageSource DeleteIcon
    {
        get { return deleteIcon; }
    }



    public Visibility IconsVisible
    {
        get { return iconsVisible; }
        set { iconsVisible = value; }
    }



    public Visibility IconSellVisible
    {
        get { return iconSellVisible; }
        // This is the only setter here that notifies. Changing the other visibilities after
        // binding will not update the view.
        set { iconSellVisible = value; NotifyPropertyChanged("IconSellVisible"); }
    }



    public Visibility IconChartVisible
    {
        get { return iconChartVisible; }
        set { iconChartVisible = value; }
    }



    #endregion Public Properties
}



/// <summary>
/// Class to hold an entry of the indices list and of an index's components.
/// </summary>
public sealed class QuoteRow : NotifyingModel
{
    #region Private Members



    ImageSource buyIcon;

    ImageSource sellIcon;

    ImageSource chartIcon;

    ImageSource watchIcon;



    Visibility iconBuyVisible;

    Visibility iconSellVisible;

    Visibility iconChartVisible;

    Visibility iconWatchVisible;



    Brush quotationColor;

    Brush indexColor;



    string symbol;

    string market;

    string index;

    string percentChange;



    double quotation;

    /// <summary>
    /// Defaults to 1, a neutral factor, when no rate is passed to the constructor.
    /// </summary>
    double conversionRate = 1;

    double change;
    
    #endregion Private Members





    #region Constructors



    /// <summary>
    /// The constructor goes through the notifying setters, which is harmless because nothing is
    /// subscribed yet. The color logic below depends on Change already being set.
    /// </summary>
    public QuoteRow(string index, string symbol, double quotation, double change, string percentChange, string market = "", double conversionRate = 1)
    {
        this.Index = index;
        this.Symbol = symbol;
        SetMarket(market);
        this.Quotation = quotation;
        SetConversionRate(conversionRate);
        this.Change = change;
        this.PercentChange = percentChange;



        var theme = AppUtilities.GetTheme();
        var upROI = theme == ColorTheme.Light ? Palette.brightGainBrush : Palette.gainGreenBrush;
        var downROI = theme == ColorTheme.Light ? Palette.lossRedBrush : Palette.lossBrush;
        var unchangedROI = theme == ColorTheme.Light ? Palette.deepBlueBrush : Palette.purpleBrush;
        
        // Same tolerance and brush choice as IndexEntryModel. For example, a Change of 0.0 gives
        // the unchanged brush and -1.2 gives the loss brush.
        if (Math.Abs(Change) < 0.000000001)
            IndexColor = unchangedROI;
        else if (Change > 0)
            IndexColor = upROI;
        else
            IndexColor = downROI;



        QuotationColor = (theme == ColorTheme.Light) ?
                         Palette.tealAccentBrush :
                         Palette.blueAccentBrush;

        buyIcon = (theme == ColorTheme.Light) ?
            new BitmapImage(new Uri("/Images/quickbuy-black.png", UriKind.Relative)) :
            new BitmapImage(new Uri("/Images/quickbuy-white.png", UriKind.Relative));
        sellIcon = (theme == ColorTheme.Light) ?
            new BitmapImage(new Uri("/Images/quicksell-black.png", UriKind.Relative)) :
            new BitmapImage(new Uri("/Images/quicksell-white.png", UriKind.Relative));
        chartIcon = (theme == ColorTheme.Light) ?
            new BitmapImage(new Uri("/Images/chart-silhouette-black.png", UriKind.Relative)) :
            new BitmapImage(new Uri("/Images/chart-silhouette-white.png", UriKind.Relative));

        // The watch icon depends on whether the symbol is in the watcher list, so Symbol must be
        // assigned before this call.
        RefreshWatchIcon();



        iconBuyVisible = Visibility.Visible;
        iconSellVisible = Visibility.Visible;
        iconWatchVisible = Visibility.Visible;
        iconChartVisible = Visibility.Visible;

        // All icons start visible; this then hides the sell icon when the account holds no such
        // stock.
        RefreshSellVisibility();
    }



    #endregion Constructors





    #region Public Properties



    public string Index
    {
        get { return index; }
        set {
            index = value;
            NotifyPropertyChanged("Index");
        }
    }



    public string Symbol
    {
        get { return symbol; }
        set { symbol = value; }
    }



    public string GetMarket()
    {
        return market;
    }



    public void SetMarket(string value)
    {
        market = value;
    }



    /// <summary>
    /// Stock price.
    /// </summary>
    public double Quotation
    {
        get { return quotation; }
        set
        {
            quotation = value;
            NotifyPropertyChanged("Quotation");
        }
    }



    /// <summary>
    /// Money or multiplicator that was used when buying this stock.
    /// </summary>
    public double GetConversionRate()
    {
        return conversionRate;
    }



    public void SetConversionRate(double value)
    {
        conversionRate = value;
    }



    /// <summary>
    /// Change to last day.
    /// </summary>
    public double Change
    {
        get { return change; }
        set
        {
            change = value;
            NotifyPropertyChanged("Change");
        }
    }



    public string PercentChange
    {
        get { return percentChange; }
        set {
            percentChange = value;
            NotifyPropertyChanged("PercentChange");
        }
    }



    public string Values
    {
        get
        {
            // Joins the values with no separators: the quotation and change in invariant culture,
            // each followed by the currency suffix, then the percentage string as stored. With
            // suffix S, 12.5, -0.3 and "-2.4 %" give "12.5S-0.3S-2.4 %".
            return Quotation.ToString(CultureInfo.InvariantCulture) + LocalizedStrings.CurrencySuffix() +
                   Change.ToString(CultureInfo.InvariantCulture) + LocalizedStrings.CurrencySuffix() +
                   PercentChange;
        }
    }



    public ImageSource BuyIcon
    {
        get { return buyIcon; }
    }



    public ImageSource SellIcon
    {
        get { return sellIcon; }
        set { sellIcon = value; }
    }



    public ImageSource ChartIcon
    {
        get { return chartIcon; }
    }



    public ImageSource WatchIcon
    {
        get { return watchIcon; }
        set { watchIcon = value; NotifyPropertyChanged("WatchIcon"); }
    }



    public Visibility IconBuyVisible
    {
        get { return iconBuyVisible; }
        set { iconBuyVisible = value; }
    }



    public Visibility IconSellVisible
    {
        get { return iconSellVisible; }
        set { iconSellVisible = value; NotifyPropertyChanged("IconSellVisible"); }
    }



    public Visibility IconChartVisible
    {
        get { return iconChartVisible; }
        set { iconChartVisible = value; }
    }



    public Visibility IconWatchVisible
    {
        get { return iconWatchVisible; }
        set { iconWatchVisible = value; }
    }



    public int EntryHeight
    {
        get {
            // Looks at the page currently shown in the root frame each time it is read, so the
            // same row is 78 high on GamePages and 122 elsewhere, depending on where it is
            // displayed.
            var page = ((System.Windows.Controls.ContentControl)(Application.Current as App).GetRootFrame()).Content as PhoneApplicationPage;
            if (page is GamePages)
                return 78;
            else
                return 122;
        }
    }



    public Brush QuotationColor
    {
        get { return quotationColor; }
        set { quotationColor = value; }
    }



    public Brush IndexColor
    {
        get { return indexColor; }
        set { indexColor = value; }
    }



    #endregion Public Properties





    #region Public Methods



    /// <summary>
    /// Call this again after the watch list changes. WatchIcon's setter notifies, so a bound image
    /// switches between the "on" and plain variants.
    /// </summary>
    public void RefreshWatchIcon()
    {
        var theme = AppUtilities.GetTheme();

        bool found = false;
        // Linear scan that stops at the first watcher with an equal symbol. Symbol matching is
        // exact and case-sensitive.
        foreach (WatcherData w in AppSettings.GetWatchers())
        {
            if (w.Symbol == Symbol)
            {
                found = true;
                break;
            }
        }

        string path =
            found ?
            (theme == ColorTheme.Light ? "/Images/watchlist-black-on.png" : "/Images/watchlist-white-on.png") :
            (theme == ColorTheme.Light ? "/Images/watchlist-black.png" : "/Images/watchlist-white.png") ;

        WatchIcon = new BitmapImage(new Uri(path, UriKind.Relative));
    }



    /// <summary>
    /// Sets the icon for the selling of owned stocks.
    /// </summary>
    public void RefreshSellVisibility()
    {
        // A row shows the sell icon only when AppUtilities.FindStockInAccount finds the symbol.
        // Call this again after buying or selling, because IconSellVisible notifies the view.
        this.IconSellVisible = AppUtilities.FindStockInAccount(Symbol) != null ? Visibility.Visible : Visibility.Collapsed;
    }



    #endregion Public Methods
}



/// <summary>
/// Class to hold datetime-sum-entry in portfolio graph.
/// </summary>
public sealed class DailySum
{
    #region Private Members


    
    DateTime dateTime;

    double sum;

    Brush colorDate;

    Brush colorSum;
    


    #endregion Private Members





    #region Constructors



    /// <summary>
    /// A null DateSum yields the current time and a sum of 0 instead of throwing.
    /// </summary>
    public DailySum(DateSum dateSum) : this(dateSum != null ? dateSum.DateTime : DateTime.Now, dateSum != null ? dateSum.Sum : 0) { }



    public DailySum() : this(DateTime.Now) { }



    public DailySum(DateTime dateTime) : this(dateTime, 0) { }



    public DailySum(DateTime dateTime, double sum)
    {
        SetDate(dateTime);
        SetSum(sum);

        // The threshold is inclusive and checked only once, here. For example, 100000 gets the
        // gain brush and 99999.99 gets the loss brush. A later SetSum call does not recolor
        // ColorSum.
        bool sumBiggerThan100000 = GetSum() >= 100000;

        var theme = AppUtilities.GetTheme();
        ColorSum = sumBiggerThan100000 ? (theme == ColorTheme.Light ? Palette.brightGainBrush : Palette.gainGreenBrush) : (theme == ColorTheme.Light ? Palette.lossRedBrush : Palette.lossBrush);
        ColorDate = (theme == ColorTheme.Light) ? Palette.tealAccentBrush : Palette.blueAccentBrush;
    }



    #endregion Constructors





    #region Public Properties



    public DateTime GetDate()
    {
        return dateTime;
    }



    public void SetDate(DateTime value)
    {
        dateTime = value;
    }



    public double GetSum()
    {
        return sum;
    }



    public void SetSum(double value)
    {
        sum = value;
    }



    public Brush ColorDate
    {
        get { return colorDate; }
        set { colorDate = value; }
    }



    public Brush ColorSum
    {
        get { return colorSum; }
        set { colorSum = value; }
    }



    public string DateAsString
    {
        // Formatted in the current culture's short date pattern, so the text differs between
        // devices.
        get { return GetDate().ToShortDateString(); }
    }



    public string SumAsString
    {
        get { return AppUtilities.FormatPriceText(GetSum()); }
    }



    #endregion Public Properties
}



/// <summary>
/// Statics class for debug output.
/// </summary>
public static class LogWriter
{
    #region Private Members



    /// <summary>
    /// Counts calls to Log. Each message is numbered with the value from before the increment, so
    /// the first message is "0.".
    /// </summary>
    static int callCount;



    #endregion Private Members





    static LogWriter()
    {

    }



    #region Public Properties



    /// <summary>
    /// For debugging a static counter for all callings.
    /// </summary>
    /// <returns> Current callings value.</returns>
    public static int GetCount() { return callCount; }

    public static void SetCount(int value)
    {
        callCount = value;
    }



    #endregion Public Properties





    #region Methods



    public static void Log(string text)
    {
        // Read-then-write through the accessors, so a count set by SetCount carries into the next
        // message's number.
        var currentCount = GetCount();
        SetCount(currentCount + 1);



        // The format is "<count>. <invariant timestamp>", then " (<thread name>)" if the thread
        // has a name, then ": <text>". For example: "3. 01/02/2024 10:00:00 (UI): loaded".
        string debugText = currentCount.ToString(CultureInfo.InvariantCulture) + ". " + DateTime.Now.ToString(CultureInfo.InvariantCulture);
        if (!string.IsNullOrEmpty(Thread.CurrentThread.Name))
            debugText += " (" + Thread.CurrentThread.Name + ")";
        debugText += ": " + text;
        // Debug.WriteLine is compiled in only when DEBUG is defined, so release builds still count
        // calls but write nothing.
        System.Diagnostics.Debug.WriteLine(debugText);
    }



    #endregion Methods
}
