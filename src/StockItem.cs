/*
 * Wraps one holding or quote for data binding in a list entry. The constructor stores the stock's
 * name, symbol, price, market, lot count, units, bought price and bought amount. It then picks
 * brushes and icon images for the current color theme, and colors the entry by comparing current
 * value with cost. ActualPrice, NumberOfStock and Bought4Price rebuild localized text from those
 * fields on every read, and handle currencies, as judged by NumberParser, apart from other
 * symbols. The watch and sell icons depend on the watcher list kept in AppSettings and on whether
 * the account holds the symbol.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Phone.Controls;
using StockWatch;
using Properties = TheStockGame.Properties;


/// <summary>
/// Wraps a stock entry for the purpose of data binding into the UI.
/// </summary>
public sealed class StockItem : NotifyingModel
{
    private static CultureInfo culture;

    private string stockName;
    private string symbol;
    private int lots;
    private double price;
    private string market;
    /// <summary>
    /// Nullable. ActualPrice, Bought4Price and the non-currency branch of NumberOfStock fall back
    /// to 1 when it has no value. The constructor's gain and the currency branch of NumberOfStock
    /// read Value directly, so those need it set.
    /// </summary>
    private double? units;
    private double boughtPrice;
    private double boughtAmount;
    private ImageSource buyIcon;
    private ImageSource sellIcon;
    private ImageSource chartIcon;
    private ImageSource watchIcon;
    private Visibility iconBuyVisible;
    private Visibility iconSellVisible;
    private Visibility iconChartVisible;
    private Visibility iconWatchVisible;
    private bool isCollapsed;


    /// <summary>
    /// Order matters here: Symbol, Price, units, bought price and bought amount must all be
    /// assigned before the gain below reads them.
    /// </summary>
    public StockItem(string stockName, string symbol, double price, string market, int quantity, double units, double buyPrice, double buyAmount, bool collapsed)
    {
        StockName = stockName;
        Symbol = symbol;
        SetLots(quantity);
        Price = price;
        SetMarket(market);
        SetUnits(units);
        SetBoughtPrice(buyPrice);
        SetBoughtAmount(buyAmount);

        var theme = AppUtilities.GetColorTheme();

        var stockGainColor = (theme == ColorTheme.Light) ? Palette.brightGainBrush : Palette.gainGreenBrush;
        var stockLoseColor = (theme == ColorTheme.Light) ? Palette.lossRedBrush : Palette.lossBrush;
        var stockEqualColor = (theme == ColorTheme.Light) ? Palette.deepBlueBrush : Palette.purpleBrush;
        
        this.TheRestColor = (theme == ColorTheme.Light) ? Palette.tealAccentBrush : Palette.blueAccentBrush;


        SymbolKind stockType = NumberParser.GetSymbolKind(Symbol);
        // For a currency the gain is the per-unit price difference, so Price 3.6 against bought
        // 3.5 gives 0.1. For other symbols it is current value minus cost: Price 10 × units 2 −
        // bought 8 × amount 2 = 4. Both examples select the gain brush.
        double gain = (stockType == SymbolKind.Currency ? (Price - GetBoughtPrice()) : Price * GetUnits().Value - GetBoughtPrice() * GetBoughtAmount());

        // A gain within 1e-9 of zero counts as unchanged, so floating-point noise does not color
        // an even position as a gain or a loss.
        if (Math.Abs(gain) < 1e-9)
        {
            StockColor = stockEqualColor;
        }
        else if (gain > 0)
        {
            StockColor = stockGainColor;
        }
        else
        {
            StockColor = stockLoseColor;
        }

        SetCollapsed(collapsed);


        // Each icon is a BitmapImage built from a relative URI held in resources, choosing the
        // white or dark variant by theme.
        buyIcon = new BitmapImage(new Uri((theme == ColorTheme.Light) ? Properties.Resources.BuyButtonWhiteUri : Properties.Resources.BuyButtonDarkUri, UriKind.Relative));
        sellIcon = new BitmapImage(new Uri((theme == ColorTheme.Light) ?  Properties.Resources.SellButtonWhiteUri : Properties.Resources.SellButtonDarkUri, UriKind.Relative));
        chartIcon = new BitmapImage(new Uri((theme == ColorTheme.Light) ?  Properties.Resources.ChartButtonDarkUri : Properties.Resources.ChartButtonWhiteUri, UriKind.Relative));


        // The chart icon is hidden only for currencies; the other icons start visible. The sell
        // visibility is written to its field here, so no change notification is raised.
        this.IconBuyVisible = Visibility.Visible;
        iconSellVisible = Visibility.Visible;
        this.IconWatchVisible = Visibility.Visible;
        this.IconChartVisible = (stockType == SymbolKind.Currency ? Visibility.Collapsed : Visibility.Visible);

        UpdateWatchIcon();

        // Takes the root frame's current page. Only on the LookAt page is sell visibility tied to
        // the account's holdings; on any other page it stays visible.
        PhoneApplicationPage currentPage = ((ContentControl)((TheStockGame.App)Application.Current).GetRootFrame()).Content as PhoneApplicationPage;
        if (currentPage is TheStockGame.LookAt)
        {
            UpdateSellVisibility();
        }

    } // StockItem()

    /// <summary>
    /// Name of the stock eg "Microsoft"
    /// </summary>
    public string StockName
    {
        get
        {
            // The stored name goes through ChooseLocalizedText. For currency symbols it is
            // replaced by a resource lookup keyed by the symbol with a table string removed;
            // ResourceManager returns null when no resource has that key.
            string nameOfStock = AppUtilities.ChooseLocalizedText(stockName);
            if (NumberParser.IsCurrency(Symbol))
            {
                string CurrencyName = Symbol.Replace(StringTable.Get(909586900), string.Empty);
                nameOfStock = LocalizedStrings.GetResourceManager().GetString(CurrencyName, culture);
            }

            return nameOfStock;
        }
        set { stockName = value; }
    }

    /// <summary>
    /// Same currency lookup as the StockName getter, but a non-currency symbol returns the stored
    /// name without ChooseLocalizedText.
    /// </summary>
    public string GetDisplayName()
    {
        string nameOfStock = stockName;
        if (NumberParser.IsCurrency(Symbol))
        {
            string CurrencyName = Symbol.Replace(StringTable.Get(909586900), string.Empty);
            nameOfStock = LocalizedStrings.GetResourceManager().GetString(CurrencyName, culture);
        }

        return nameOfStock;
    }

    /// <summary>
    /// Company stock symbol eg "MSFT"
    /// </summary>
    public string Symbol { get { return symbol; } set { symbol = value; RaisePropertyChanged(Properties.Resources.PropertyNameSymbol);} }

    public int GetLots()
    {
        return lots;
    }

    /// <summary>
    /// Both the quantity text and the total-bought text depend on the lot count, so both
    /// notifications are raised.
    /// </summary>
    public void SetLots(int value)
    {
        lots = value;
        RaisePropertyChanged(Properties.Resources.PropertyNameQuantityOfEachStock);
        RaisePropertyChanged(Properties.Resources.PropertyNameTotalBought);
    }
    public bool IsCollapsed()
    {
        return isCollapsed;
    }

    /// <summary>
    /// No change notification is raised, so a binding to EntryHeight is not refreshed by this call.
    /// </summary>
    public void SetCollapsed(bool value)
    {
        isCollapsed = value;
    }

    /// <summary>
    /// the price of equity stock
    /// </summary>
    public double Price { get { return price; } set { price = value; RaisePropertyChanged(Properties.Resources.PropertyNameSymbol); RaisePropertyChanged(Properties.Resources.PropertyNameQuantityOfEachStock); } }

    public string GetMarket()
    {
        return market;
    }

    public void SetMarket(string value)
    {
        market = value;
        RaisePropertyChanged(Properties.Resources.PropertyNameSymbol);
    }

    /// <summary>
    /// Backing property for the <see cref="StockColor"/>.
    /// </summary>
    private Brush stockColor;

    /// <summary>
    /// Assigned once by the constructor from the gain; it raises no notification and is not
    /// recomputed when Price changes later.
    /// </summary>
    public Brush StockColor { get { return stockColor; } set  { stockColor = value; } }


    /// <summary>
    /// Backing property for the <see cref="TheRestColor"/>.
    /// </summary>
    private Brush theRestColor;

    public Brush TheRestColor { get { return theRestColor; } set { theRestColor = value; } }


    public double? GetUnits()
    {
        return units;
    }

    /// <summary>
    /// Raises only the quantity notification, although the texts built from units also include the
    /// price text.
    /// </summary>
    public void SetUnits(double? value)
    {
        units = value;
        RaisePropertyChanged(Properties.Resources.PropertyNameQuantityOfEachStock);
    }

    public double GetBoughtPrice()
    {
        return boughtPrice;
    }

    public void SetBoughtPrice(double value)
    {
        boughtPrice = value;
        RaisePropertyChanged(Properties.Resources.PropertyNameTotalBought);
    }

    public double GetBoughtAmount()
    {
        return boughtAmount;
    }

    public void SetBoughtAmount(double value)
    {
        boughtAmount = value;
        RaisePropertyChanged(Properties.Resources.PropertyNameTotalBought);
    }

    /// <summary>
    /// Cost basis times lots for stocks, and the cost basis alone for currencies. Bought 8 × amount
    /// 2 × 5 lots gives 80; a currency with the same figures gives 16.
    /// </summary>
    public double GetTotalCost()
    {
        SymbolKind stockType = NumberParser.GetSymbolKind(Symbol);
        double totalBought = GetCostBasis();

        if (stockType != SymbolKind.Currency)
        {
            totalBought = totalBought * this.GetLots();
        }

        return totalBought;
    }

    /// <summary>
    /// Bought price times bought amount, e.g. 8 × 2 = 16. Bought4Price may fill in either factor on
    /// first read.
    /// </summary>
    public double GetCostBasis()
    {
        return (GetBoughtPrice() * GetBoughtAmount());
    }

    public string ActualPrice
    {
        get
        {
            SymbolKind stockType = NumberParser.GetSymbolKind(Symbol);
            // When units has no value it falls back to 1, so the second figure equals the price.
            double conversion = this.GetUnits().HasValue ? this.GetUnits().Value : 1;
            string CurrencySign = CurrencyRegistry.GetCurrencySymbol(this.Symbol);
            string symbolValueToShow = stockType == SymbolKind.Currency ? String.Empty : this.Symbol;
            bool isCurrency = false;
            // Currency symbols pass the "he" format string to FormatPriceFull in place of the
            // numeric pattern.
            string numberFormat = "#,##0.00";
            if (NumberParser.IsCurrency(Symbol))
            {
                symbolValueToShow = Symbol.Replace(Properties.Resources.CurrencyNameStartsWith, string.Empty) + Properties.Resources.USD;
                isCurrency = true;
                numberFormat = "he";
            }


            string strActualPrice = String.Empty;

            // Currencies show no symbol prefix and run the market name through
            // ChooseLocalizedText. Other symbols are prefixed by the symbol and show the market as
            // stored.
            if (stockType == SymbolKind.Currency)
            {
                strActualPrice = AppUtilities.FormatPriceFull(this.Price, CurrencySign, isCurrency, numberFormat);
                // The extra figure is Price × units, e.g. 10 × 3.5 formats 35. It is left out when
                // the currency sign equals the Shekel resource.
                if (CurrencySign != Properties.Resources.Shekel)
                    strActualPrice = strActualPrice + "  " + AppUtilities.FormatPriceText(this.Price * conversion);
                if (!string.IsNullOrEmpty(GetMarket()))
                    strActualPrice = strActualPrice + "  " + AppUtilities.ChooseLocalizedText(GetMarket());
            }

            else
            {
                strActualPrice = symbolValueToShow + "  " + AppUtilities.FormatPriceFull(this.Price, CurrencySign, isCurrency, numberFormat);
                if (CurrencySign != Properties.Resources.Shekel)
                    strActualPrice = strActualPrice + "  " + AppUtilities.FormatPriceText(this.Price * conversion) ;

                if (!string.IsNullOrEmpty(GetMarket()))
                    strActualPrice = strActualPrice + "  " + GetMarket();
            }


            return strActualPrice;

        }

    } // ActualPrice

    public string NumberOfStock 
    {
        get
        {
            SymbolKind symbolKind = NumberParser.GetSymbolKind(Symbol);
            String strNumberOfStocks = String.Empty;
            double totalBought = 0;

            if (symbolKind == SymbolKind.Currency)
            {
                string strBoughtCurrency = AppUtilities.FormatPriceText(GetBoughtAmount());
                strBoughtCurrency = strBoughtCurrency.Replace (Properties.Resources.Shekel ,String.Empty);
                // For a currency the current total is Price × units, shown after the bought amount
                // with the Shekel text stripped out.
                double bought = Price * GetUnits().Value ;
                string strBought = AppUtilities.FormatPriceText(bought);
                strNumberOfStocks =  LocalizedStrings.AmountLabel() + LocalizedStrings.Colon() + LocalizedStrings.Space() + strBoughtCurrency + Properties.Resources.BufferSpacesAroundMinus + LocalizedStrings.TotalPriceLabel() + LocalizedStrings.Colon() + LocalizedStrings.Space() + strBought;
                totalBought = bought;
            }
            else
            {
                double conversion = GetUnits().HasValue ? GetUnits().Value : 1 ;
                // For stocks the current total is lots × price × units, e.g. 5 × 10 × 1 = 50.
                double bought = (GetLots() * Price) * conversion;
                string strBought = AppUtilities.FormatPriceText(bought);
                strNumberOfStocks = LocalizedStrings.QuantityLabel() + LocalizedStrings.Colon() + LocalizedStrings.Space() + GetLots().ToString("#,0", Palette.currentNumberFormat) + Properties.Resources.BufferSpacesAroundMinus + LocalizedStrings.TotalPriceLabel() + LocalizedStrings.Colon() + LocalizedStrings.Space() + strBought;
                totalBought = bought;
            }

            // A percentage is appended only when the current total differs from GetTotalCost by
            // more than 0.01 and the cost is positive, which avoids dividing by zero. Current 50
            // against cost 40 gives 25.00; current 35 against cost 40 gives −12.50.
            if (System.Math.Abs(totalBought - GetTotalCost()) > 0.01 && GetTotalCost() > 1e-9)
            {
                double currentTotalBoughtChanged = (100 * ((totalBought - GetTotalCost()) / GetTotalCost()));
                // The absolute value is formatted, and a negative change then gets the MinusSign
                // resource in front, so the minus text comes from resources and not from the
                // number format.
                string currentTotalBoughtStr = Math.Abs(currentTotalBoughtChanged).ToString("#,##0.00", Palette.currentCulture).Trim();
                if (currentTotalBoughtChanged < 0)
                {
                    currentTotalBoughtStr = Properties.Resources.MinusSign + currentTotalBoughtStr;
                }
                strNumberOfStocks += Properties.Resources.BufferSpacesAroundMinus + currentTotalBoughtStr +  Properties.Resources.PercentSign;
            }
            
            
            return strNumberOfStocks;


        }
    }

    public string Bought4Price
    {
        get
        {
            string currencySign = CurrencyRegistry.GetCurrencySymbol(Symbol);
            double conversion = this.GetUnits().HasValue ? this.GetUnits().Value : 1;
            // Reading this property mutates the entry. A bought price near zero is replaced by the
            // current Price through SetBoughtPrice.
            if (GetBoughtPrice() < 1e-9)
            {
                SetBoughtPrice(Price);
            }
            if (GetBoughtAmount() < 1e-9)
            {
                // A bought amount near zero becomes the units value (or 1). This writes the field
                // directly, so no total-bought notification is raised.
                boughtAmount = conversion;
            }

            bool isCurrency = false;
            string numberFormat = "#,##0.00";
            if (NumberParser.IsCurrency(Symbol))
            {
                isCurrency = true;
                numberFormat = "he";
            }
            
            SymbolKind stockType = NumberParser.GetSymbolKind(Symbol);

            string strActualBought = ((stockType == SymbolKind.Currency) ? LocalizedStrings.BoughtMessageForCurrency() : LocalizedStrings.BoughtMessage()) + LocalizedStrings.Colon() + LocalizedStrings.Space() + AppUtilities.FormatPriceFull(GetBoughtPrice(), CurrencyRegistry.GetCurrencySymbol(this.Symbol), isCurrency, numberFormat);
            // The cost basis is added unless the sign is the Shekel resource. The total cost then
            // follows after a dash.
            if (currencySign != Properties.Resources.Shekel)
            {
                strActualBought = strActualBought + "  " + AppUtilities.FormatPriceText(GetCostBasis());
            }
            strActualBought = strActualBought + LocalizedStrings.Space() + Properties.Resources.DashSign + LocalizedStrings.Space() + AppUtilities.FormatPriceText(GetTotalCost());
            // Every read raises the quantity notification, so a binding on that property re-reads
            // it each time this text is read.
            RaisePropertyChanged(Properties.Resources.PropertyNameQuantityOfEachStock);
            return strActualBought;

        }
    }

    public ImageSource BuyIcon { get { return buyIcon; } }
    public ImageSource SellIcon { get { return sellIcon; } set { sellIcon = value; } }
    public ImageSource ChartIcon { get { return chartIcon; } }
    public ImageSource WatchIcon { get { return watchIcon; } set { watchIcon = value; RaisePropertyChanged(Properties.Resources.PropertyNameWatchIcon); } }

    public Visibility IconBuyVisible { get { return iconBuyVisible; } set { iconBuyVisible = value; } }

    public Visibility IconSellVisible { get { return iconSellVisible; } set { iconSellVisible = value; RaisePropertyChanged(Properties.Resources.PropertyNameIconSellVisible);} }
    public Visibility IconChartVisible { get { return iconChartVisible; } set { iconChartVisible = value; } }
    public Visibility IconWatchVisible { get { return iconWatchVisible; } set { iconWatchVisible = value; } }

    /// <summary>
    /// Height in pixels for the list entry: 78 when collapsed, 165 when expanded.
    /// </summary>
    public int EntryHeight { get { return (IsCollapsed() ? 78 : 165); } }

    public void UpdateWatchIcon()
    {
        var colorScheme = AppUtilities.GetColorTheme();
        bool isInWatchingList = false;
        // GetWatchers scans the stored watcher list. When the key is missing, AppSettings stores
        // and returns an empty list, so the icon shows the not-watching image.
        List<WatcherData> watchDataList = AppSettings.GetWatchers();
        foreach (WatcherData watchData in watchDataList)
        {
            if (watchData.Symbol == this.Symbol)
            {
                isInWatchingList = true;
                break;
            }
        }
        // A symbol found in the watch list gets the Watching image; otherwise it gets the
        // StopWatching image, in the variant for the current theme.
        string uri = colorScheme == ColorTheme.Light ?
            (isInWatchingList ? Properties.Resources.WatchingButtonWhiteUri : Properties.Resources.StopWatchingButtonWhiteUri) :
            (isInWatchingList ? Properties.Resources.WatchingButtonDarkUri : Properties.Resources.StopWatchingButtonDarkUri);

        this.WatchIcon = new BitmapImage(new Uri(uri, UriKind.Relative));
    }

    public void UpdateSellVisibility()
    {
        // The sell icon shows only when FindStockInAccount returns an entry for this symbol. The
        // setter raises the notification.
        this.IconSellVisible = (AppUtilities.FindStockInAccount(this.Symbol) != null ? Visibility.Visible : Visibility.Collapsed);
    }




    /// <summary>
    /// Reading Bought4Price here has the same side effects as a binding read: it may fill in bought
    /// price and amount, and it raises a change notification.
    /// </summary>
    public override string ToString()
    {
        return "PortfolioEntryViewModel: Stock name = " + StockName + " Stock symbol = " + ActualPrice  + " Last price = " + NumberOfStock + " Price change = " + Bought4Price;
    }



}
