/*
 * Runs the buy-or-sell trade screen for one holding. It reads the item selected on GamePages,
 * copies it into a static Stock snapshot, fetches a fresh quote and fills in the price, cash and
 * share-limit texts. Share-based symbols are traded by a whole share count in ConfirmShareTrade,
 * and commodities by a money amount in ConfirmAmountTrade. After the user confirms, the quote is
 * fetched again, and HandleSharePriceCheck or HandleAmountPriceCheck compares it with the snapshot
 * before the service is asked to trade. The trade callbacks then update GamePages cash, holdings
 * and the live tile, and navigate back. OnNavigatedTo must build the snapshot before the refresh,
 * chart and trade handlers run, because all of them read it through GetSelectedStock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Microsoft.Phone.Tasks;
using TheStockGame.TheStockGameServiceReference;
using TheStockGame.Utilities;
using TheStockGameServices.Utilities;
using Tomers.Phone.Controls;

namespace TheStockGame
{
    public sealed partial class Buy : PhoneApplicationPage
    {

        #region Fields
        private ApplicationBarIconButton refreshButton;
        private ApplicationBarIconButton chartButton;
        private ApplicationBarIconButton helpButton;

        /// <summary>
        /// This field is static, so every Buy instance shares it. OnNavigatedTo replaces it with a
        /// new snapshot on each visit, and the quote, confirmation and trade callbacks read and
        /// update this one object (Price, CurrencyConversion, Number, BuyPrice, BuyConversion).
        /// </summary>
        private static Stock selectedStock;
        /// <summary>
        /// Holds a share count. It is loaded from the symbol's owned shares whenever a quote
        /// arrives, then overwritten with the number typed into quantityBox when a share trade is
        /// confirmed.
        /// </summary>
        private long quantity;
        /// <summary>
        /// Holds the money amount typed for a commodity trade. HandleAmountPriceCheck divides it by
        /// the price to get the unit count stored on the snapshot.
        /// </summary>
        private double amount;

        /// <summary>
        /// Starts true and is cleared in OnNavigatedTo only when the query string carries the sell
        /// value. It drives every buy/sell choice of text and branch on the page.
        /// </summary>
        private bool isBuying = true;
        private bool isSelling = true;
        /// <summary>
        /// Set by HandleSharePriceCheck when the requested quantity is above int.MaxValue and
        /// cannot be stored in the int Number. OnTradeBought then reloads holdings from the service
        /// instead of adding the snapshot locally.
        /// </summary>
        private bool isReturnMode;
        /// <summary>
        /// Derived from the symbol in OnNavigatedTo. Commodity switches the page to amount-based
        /// trading and hides share limits, and Index skips the volume cap in ShowMaxShares.
        /// </summary>
        private SymbolKind tradeMode = SymbolKind.Stock;

        #endregion

        #region Construction, accessors and application bar
        /// <summary>
        /// Colors are fixed once per page instance from the current theme. The application bar is
        /// built here so its buttons exist before OnNavigatedTo enables or disables the chart
        /// button.
        /// </summary>
        public Buy()
        {
            InitializeComponent();

            ColorTheme theme = AppUtilities.GetColorTheme();

            // The dark theme uses crimson and teal; any other theme value gets red and blue.
            Brush accentBrush = theme == ColorTheme.Dark ? Palette.crimsonBrush : Palette.negativeRedBrush;
            Brush textBrush = theme == ColorTheme.Dark ? Palette.tealBrush : Palette.blueBrush;

            this.balanceLabel.Foreground = textBrush;
            this.stockNameText.Foreground = accentBrush;
            this.priceLabel.Foreground = textBrush;
            this.valueLabel.Foreground = textBrush;
            this.confirmButton.Foreground = accentBrush;
            this.feeLabel.Foreground = textBrush;
            this.profitLabel.Foreground = textBrush;
            this.totalLabel.Foreground = textBrush;
            this.hintLabel.Foreground = textBrush;
            this.totalValueText.Foreground = textBrush;
            this.sharesText.Foreground = textBrush;
            this.sharesText.Foreground = textBrush;
            this.costLabel.Foreground = textBrush;
            this.symbolText.Foreground = textBrush;
            this.marketText.Foreground = textBrush;
            this.priceText.Foreground = textBrush;
            this.convertedPriceText.Foreground = textBrush;

            this.InitializeApplicationBar();
        }

        public ApplicationBarIconButton GetRefreshButton()
        {
            return refreshButton;
        }

        public void SetRefreshButton(ApplicationBarIconButton button)
        {
            this.refreshButton = button;
        }

        public ApplicationBarIconButton GetChartButton()
        {
            return chartButton;
        }

        public void SetChartButton(ApplicationBarIconButton button)
        {
            this.chartButton = button;
        }

        public ApplicationBarIconButton GetHelpButton()
        {
            return helpButton;
        }

        public void SetHelpButton(ApplicationBarIconButton button)
        {
            this.helpButton = button;
        }

        /// <summary>
        /// Because these accessors are static, every page instance sees the same snapshot. Values
        /// set during one visit remain until the next OnNavigatedTo replaces them.
        /// </summary>
        public static Stock GetSelectedStock()
        {
            return selectedStock;
        }

        public static void SetSelectedStock(Stock stock)
        {
            Buy.selectedStock = stock;
        }

        public long GetQuantity()
        {
            return quantity;
        }

        public void SetQuantity(long quantity)
        {
            this.quantity = quantity;
        }

        public double GetAmount()
        {
            return amount;
        }

        public void SetAmount(double amount)
        {
            this.amount = amount;
        }

        public bool IsBuying()
        {
            return isBuying;
        }

        public void SetIsBuying(bool isBuying)
        {
            this.isBuying = isBuying;
        }

        public bool IsSelling()
        {
            return isSelling;
        }

        public void SetIsSelling(bool isSelling)
        {
            this.isSelling = isSelling;
        }

        public bool IsReturnMode()
        {
            return isReturnMode;
        }

        public void SetIsReturnMode(bool isReturnMode)
        {
            this.isReturnMode = isReturnMode;
        }

        public SymbolKind GetTradeMode()
        {
            return tradeMode;
        }

        public void SetTradeMode(SymbolKind tradeMode)
        {
            this.tradeMode = tradeMode;
        }

        /// <summary>
        /// Sets every label for the current direction and puts loading placeholders into the values
        /// that OnStockPriceReceived fills in later. It must run after IsBuying has been read from
        /// the query, since the subtitle, confirm button, price label and value label all depend on
        /// it.
        /// </summary>
        private void InitializeTexts()
        {
            this.titleText.Text = LocalizedStrings.AppName() +
                LocalizedStrings.Dash() + LocalizedStrings.Space() +
                LocalizedStrings.Player() + LocalizedStrings.Colon() + LocalizedStrings.Space() +
                AppSettings.GetCurrentUser().Name;

            this.subtitleText.Text = this.IsBuying() ?
                LocalizedStrings.BuyWord() :
                LocalizedStrings.SellWord();

            this.confirmButton.Content = this.IsBuying() ?
                LocalizedStrings.BuyButton() :
                LocalizedStrings.SellButton();

            this.balanceLabel.Text = LocalizedStrings.NumberOfShares();
            this.priceLabel.Text = this.IsBuying() ? LocalizedStrings.AvailableCash() : LocalizedStrings.OwnedValue();
            this.totalValueText.Text = LocalizedStrings.Loading();
            this.valueLabel.Text = this.IsBuying() ? LocalizedStrings.MaxShares() : LocalizedStrings.NumberOfShares();
            this.sharesText.Text = LocalizedStrings.Loading();
            this.costLabel.Text = LocalizedStrings.CostLabel();
            this.feeLabel.Text = LocalizedStrings.EnterShares();
            this.profitLabel.Text = LocalizedStrings.PricePerShare();
            this.priceText.Text = LocalizedStrings.Loading();
            // The currency name appended here is the same table string that OnNavigatedTo compares
            // with the stock's currency to decide whether to blank this label.
            this.totalLabel.Text = LocalizedStrings.PriceIn() + LocalizedStrings.Space() + StringTable.Get(909586859);
            this.convertedPriceText.Text = LocalizedStrings.Loading();
        }

        /// <summary>
        /// Requests a new quote for the snapshot and routes it to OnStockPriceReceived. It passes
        /// ExtendedAverageDailyVolumeData as the extra type, which matches the extra item
        /// ShowMaxShares looks for in the quote loader. The price-check handlers also call it to
        /// redisplay after a quote has moved.
        /// </summary>
        private void RefreshPrice(object sender, EventArgs e)
        {
            List<TinyStock> myStockList;
            myStockList = new List<TinyStock>();

            myStockList.Add(GetSelectedStock());

            StockServiceProxy.GetInstance().LoadPrices(myStockList, this.OnStockPriceReceived,
                typeof(TheStockGameServices.Utilities.ExtendedAverageDailyVolumeData));
        }

        /// <summary>
        /// Builds the chart page URI by appending the symbol, as read on entry, to a table string.
        /// For foreign symbols, the snapshot's Symbol is also rewritten with a table substring
        /// removed.
        /// </summary>
        private void OpenChart(object sender, EventArgs e)
        {
            string symbol = GetSelectedStock().Symbol;
            if (NumberParser.IsForeignSymbol(symbol))
            {
                GetSelectedStock().Symbol = symbol.Replace(StringTable.Get(909586900), string.Empty);
            }
            this.NavigationService.Navigate(
                new Uri(StringTable.Get(909586504) + symbol, UriKind.Relative));
        }

        private void OpenHelp(object sender, EventArgs e)
        {
            this.NavigationService.Navigate(
                new Uri(StringTable.Get(909583637), UriKind.Relative));
        }
        /// <summary>
        /// Creates three icon buttons (refresh, chart, help) and one Settings menu item. Each
        /// button is kept in a field so OnNavigatedTo can later switch the chart button on or off.
        /// </summary>
        private void InitializeApplicationBar()
        {
            this.ApplicationBar = new ApplicationBar();
            this.ApplicationBar.IsMenuEnabled = true;
            this.ApplicationBar.IsVisible = true;
            this.ApplicationBar.Opacity = 1.0;
            this.ApplicationBar.Buttons.Clear();
            this.SetRefreshButton(
                new ApplicationBarIconButton(new Uri(StringTable.Get(909583027), UriKind.Relative))
            );

            this.GetRefreshButton().Text = LocalizedStrings.Refresh();
            this.GetRefreshButton().Click += RefreshPrice;
            this.ApplicationBar.Buttons.Add(this.GetRefreshButton());

            this.SetChartButton(
                new ApplicationBarIconButton(
                new Uri(StringTable.Get(909583755), UriKind.Relative))
            );

            this.GetChartButton().Text = LocalizedStrings.Chart();
            this.GetChartButton().Click += OpenChart;
            this.ApplicationBar.Buttons.Add(this.GetChartButton());

            this.SetHelpButton(
                new ApplicationBarIconButton(
                new Uri(StringTable.Get(909583782), UriKind.Relative))
            );

            this.GetHelpButton().Text = LocalizedStrings.Help();
            this.GetHelpButton().Click += OpenHelp;

            this.ApplicationBar.Buttons.Add(this.GetHelpButton());

            ApplicationBarMenuItem appBarMenuItem =
                new ApplicationBarMenuItem(
                LocalizedStrings.Settings()
            );

            this.ApplicationBar.MenuItems.Add(appBarMenuItem);

            appBarMenuItem.Click += OpenSettingsPage;
        }

        public void OpenSettingsPage(object sender, EventArgs e)
        {
            this.NavigationService.Navigate(new Uri(
                StringTable.Get(909583704), UriKind.Relative));
        }

        #endregion

        #region Prices and holdings
        /// <summary>
        /// Quote callback that fills the display. It reloads the owned share count, copies the
        /// fresh price and exchange rate into the snapshot, and shows cash and the formatted price.
        /// It then shows either the affordable share limit (buying) or the current value of the
        /// holding (selling). A null or empty result leaves the page unchanged.
        /// </summary>
        public void OnStockPriceReceived(List<TinyStock> newInformation)
        {
            if (newInformation == null || newInformation.Count == 0)
            {
                return;
            }
            // A NullReferenceException raised anywhere below ends the update silently, keeping
            // whichever texts were already written.
            try {
                // The owned count is re-read on every quote, so the quantity reflects holdings
                // until ConfirmShareTrade replaces it with the typed number.
                this.SetQuantity(NumberParser.GetOwnedShares(GamePages.GetSelectedStock().Symbol));
                Buy.GetSelectedStock().Price = newInformation[0].Price;
                // Cash is parsed back from the text shown on the GamePages screen, so it is
                // whatever that page last displayed.
                double cash = NumberParser.ParseDouble(GamePages.Instance().cashTitleText.Text, null);

                this.totalValueText.Text = AppUtilities.FormatPriceWithFlag(cash, true);
                string currency = CurrencyRegistry.GetCurrencySymbol(this.symbolText.Text);
                Boolean showCent = false;
                string format = StringTable.Get(909586823);
                if (NumberParser.IsForeignSymbol(Buy.GetSelectedStock().Symbol))
                {
                    showCent = true;
                }
                this.priceText.Text = AppUtilities.FormatPriceFull(Buy.GetSelectedStock().Price, currency, showCent, format);

                // Foreign symbols show cents. If the first formatting yields text that ends with
                // or contains either of two table strings, the price is formatted again without
                // cents, using a second format string.
                if (this.priceText.Text.EndsWith(StringTable.Get(909586828)) ||
                    this.priceText.Text.Contains(StringTable.Get(909583473)))
                {
                    this.priceText.Text = AppUtilities.FormatPriceFull(Buy.GetSelectedStock().Price,
                        currency, false, StringTable.Get(909586869));
                }
                // The converted price appears only when the rate differs from 1; for example, a
                // price of 10 at a rate of 1.1 shows 11. For commodities it is blanked again just
                // below.
                if (!NumberParser.AreClose(newInformation[0].CurrencyConversion, 1))
                {
                    this.convertedPriceText.Text = AppUtilities.FormatPriceText(Buy.GetSelectedStock().Price * newInformation[0].CurrencyConversion);
                }
                if (this.GetTradeMode() == SymbolKind.Commodity)
                {
                    this.convertedPriceText.Text = string.Empty;
                }
                // The buy hint is shown only for non-commodity purchases.
                this.hintLabel.Text = this.IsBuying() && this.GetTradeMode() != SymbolKind.Commodity ?
                    LocalizedStrings.BuyHint() : string.Empty;
                // Storing the fresh rate on the snapshot matters later: ConfirmShareTrade computes
                // the cost from it, and HandleSharePriceCheck compares the next quote against it.
                Buy.GetSelectedStock().CurrencyConversion = newInformation[0].CurrencyConversion;

                if (this.IsBuying())
                {
                    if (this.GetTradeMode() != SymbolKind.Commodity)
                    {
                        this.ShowMaxShares(newInformation, cash);
                    }
                }
                else
                {
                    // When selling, the holding's value is price times rate, further multiplied by
                    // the lot count for non-commodities. A price of 20 at rate 1.5 with 10 shares
                    // gives 300; a commodity gives price times rate only.
                    double answer = Buy.GetSelectedStock().Price * newInformation[0].CurrencyConversion;
                    if (this.GetTradeMode() != SymbolKind.Commodity)
                    {
                        answer = answer * Buy.GetSelectedStock().Number;
                    }
                    this.totalValueText.Text = AppUtilities.FormatPriceWithFlag(answer, true);
                    if (this.GetTradeMode() != SymbolKind.Commodity)
                    {
                        // sharesText becomes the owned count, which ConfirmShareTrade later parses
                        // as the upper limit for a sale.
                        this.sharesText.Text = Buy.GetSelectedStock().Number.ToString(StringTable.Get(909583487), Palette.currentNumberFormat);
                    }
                }

            } catch (NullReferenceException) {
            }
        }

        /// <summary>
        /// Caps a purchase by both cash and trading volume. Affordable shares are cash divided by
        /// the converted price, truncated. The volume cap is average daily volume divided by the
        /// converted price, minus shares already owned, floored at 0. With cash 1000, price 25,
        /// rate 1, volume 5000 and 30 shares owned: affordable is 40, the cap is 170, and 40 is
        /// shown.
        /// </summary>
        private void ShowMaxShares(List<TinyStock> newInformation, double cash)
        {
            long affordableShares = (long)(cash / (Buy.GetSelectedStock().Price * newInformation[0].CurrencyConversion));

            List<object> extraItems = StockServiceProxy.GetInstance().GetQuoteLoader().GetExtraItems();
            // Indexes, and quotes without exactly one extra item, show only the cash limit.
            if (this.GetTradeMode() == SymbolKind.Index || extraItems == null || extraItems.Count != 1)
            {
                this.sharesText.Text = affordableShares.ToString(StringTable.Get(909583487), Palette.currentNumberFormat);
                return;
            }

            ExtendedAverageDailyVolumeData averageDailyVolumeData =
                extraItems[0] as ExtendedAverageDailyVolumeData;

            // An extra item of any other type returns without touching sharesText, so it keeps its
            // previous text.
            if (averageDailyVolumeData == null)
            {
                return;
            }

            int ownedShares = GetOwnedSharesCount(GetSelectedStock().Symbol);
            long averageDailyVolume = Convert.ToInt64(averageDailyVolumeData.AverageDailyVolume);

            // The long volume is divided as a double and cast back, so the fraction is dropped
            // before the owned count is subtracted.
            long sharesRemainingToBuy = (long)(averageDailyVolume / (GetSelectedStock().Price * newInformation[0].CurrencyConversion)) - ownedShares;

            if (sharesRemainingToBuy < 0)
            {
                sharesRemainingToBuy = 0;
            }

            long maxShares = Math.Min(affordableShares, sharesRemainingToBuy);

            this.sharesText.Text = maxShares.ToString(StringTable.Get(909583487), Palette.currentNumberFormat);

        }

        /// <summary>
        /// Sums lots over every account entry whose symbol matches exactly, so several positions in
        /// one symbol add up. No match gives 0.
        /// </summary>
        private int GetOwnedSharesCount(String symbol)
        {
            int sharesOwned = 0;
            StocksInAccountCollection accountStocks = GamePages.Instance().GetAccountStocksSource();
            for(int i = 0; i < accountStocks.Count; i++)
            {
                StockItem holding = accountStocks[i];
                if (holding.Symbol == symbol)
                {
                    sharesOwned = sharesOwned + holding.GetLots();
                }
            }
            return sharesOwned;
        }
        #endregion

        #region Events and Methods

        /// <summary>
        /// Runs on each visit. It decides buy or sell from the query, sets the texts, and derives
        /// the trade mode and labels from the GamePages selection. It then replaces the static
        /// snapshot and starts the first quote request. Any exception is reported and then
        /// rethrown.
        /// </summary>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            AppUtilities.AddProgressBar(this.contentGrid, 100);
            String tradeAction = string.Empty;
            // TryGetValue leaves tradeAction null when the key is missing, which keeps the page in
            // buying mode. Only an exact match with the sell value switches it.
            this.NavigationContext.QueryString.TryGetValue(StringTable.Get(909583463), out tradeAction);

            if (tradeAction != null && tradeAction == StringTable.Get(909583377))
            {
                this.SetIsBuying(false);
            }
            this.InitializeTexts();

            try
            {
                this.SetQuantity(NumberParser.GetOwnedShares(GamePages.GetSelectedStock().Symbol));
                this.SetTradeMode(NumberParser.GetSymbolKind(GamePages.GetSelectedStock().Symbol));
                // Charts are offered for everything except commodities.
                this.GetChartButton().IsEnabled = this.GetTradeMode() != SymbolKind.Commodity;

                this.stockNameText.Text = GamePages.GetSelectedStock().StockName;

                double conversion = 1.0;

                // A positive unit count becomes the multiplier for the converted price; missing or
                // non-positive units keep 1.0. With a price of 10 and 3 units, the converted text
                // shows 30.
                double? units = GamePages.GetSelectedStock().GetUnits();
                if (units.HasValue && units.Value > 0d)
                {
                    conversion = Convert.ToDouble(GamePages.GetSelectedStock().GetUnits(), Palette.currentNumberFormat);
                }

                // Commodity mode swaps share wording for amount wording and clears the share-limit
                // texts, because commodities are traded by money amount.
                if (this.GetTradeMode() == SymbolKind.Commodity)
                {
                    this.symbolText.Text = LocalizedStrings.CommodityTitle();
                    this.costLabel.Text = LocalizedStrings.CommodityCostLabel();
                    this.stockNameText.Text = AppUtilities.ChooseLocalizedText(this.stockNameText.Text);
                    this.feeLabel.Text = LocalizedStrings.EnterAmount();
                    this.profitLabel.Text = LocalizedStrings.PricePerUnit();
                    this.valueLabel.Text = string.Empty;
                    this.sharesText.Text = string.Empty;
                    if (this.IsBuying())
                    {
                        this.balanceLabel.Text = LocalizedStrings.BuyWord() + LocalizedStrings.Space() + LocalizedStrings.AmountWord();
                    }
                    else
                    {
                        this.balanceLabel.Text = LocalizedStrings.SellWord() + LocalizedStrings.Space() + LocalizedStrings.AmountWord();
                    }
                } else {
                    this.symbolText.Text = GamePages.GetSelectedStock().Symbol;
                }

                Boolean showCent = false;
                String format = StringTable.Get(909586823);

                // For a foreign symbol, a table substring is stripped before its currency is
                // looked up; the foreign cost label is used and cents are shown.
                if (NumberParser.IsForeignSymbol(this.symbolText.Text))
                {
                    this.symbolText.Text = this.symbolText.Text.Replace(StringTable.Get(909586900), string.Empty);
                    this.costLabel.Text = LocalizedStrings.ForeignCostLabel();
                    showCent = true;
                }

                string currency = CurrencyRegistry.GetCurrencySymbol(this.symbolText.Text);

                this.priceText.Text = AppUtilities.FormatPriceFull(
                        GamePages.GetSelectedStock().Price, currency, showCent, format);

                if (this.priceText.Text.EndsWith(StringTable.Get(909586828)) ||
                    this.priceText.Text.Contains(StringTable.Get(909583473)))
                {
                    this.priceText.Text = AppUtilities.FormatPriceFull(GamePages.GetSelectedStock().Price,
                        currency, false, StringTable.Get(909586869));
                }

                this.convertedPriceText.Text = this.priceText.Text;

                Double price = GamePages.GetSelectedStock().Price;
                Double convertedPrice = price * conversion;

                // This overwrites the assignment just above. Buying a commodity shows no converted
                // price; everything else shows the price times the unit multiplier.
                this.convertedPriceText.Text =
                    (this.GetTradeMode() == SymbolKind.Commodity) && this.IsBuying()
                    ? string.Empty
                    : AppUtilities.FormatPriceText(convertedPrice);

                this.marketText.Text = AppUtilities.ChooseLocalizedText(GamePages.GetSelectedStock().GetMarket());

                // When the stock's currency equals the one already named in totalLabel, both that
                // label and the converted line are cleared.
                if (currency == StringTable.Get(909586859)) {
                    this.totalLabel.Text = string.Empty;
                    this.convertedPriceText.Text = string.Empty;
                }

                // A fresh Stock snapshot is built from the GamePages selection. Number holds the
                // owned lots when selling and 0 when buying. CurrencyConversion starts as the unit
                // multiplier until a quote replaces it.
                Stock stock = new Stock();
                stock.Price = price;
                stock.BuyPrice = GamePages.GetSelectedStock().GetBoughtPrice();
                stock.BuyConversion = GamePages.GetSelectedStock().GetBoughtAmount();
                stock.Symbol = GamePages.GetSelectedStock().Symbol;
                stock.Name = GamePages.GetSelectedStock().GetDisplayName();
                stock.Market = GamePages.GetSelectedStock().GetMarket();
                stock.CurrencyConversion = conversion;
                stock.Number = !this.IsBuying() ? GamePages.GetSelectedStock().GetLots() : 0;
                SetSelectedStock(stock);

                List<TinyStock> myStockList;
                myStockList = new List<TinyStock>();

                // The request carries the snapshot's symbol, price and multiplier; the reply goes
                // to OnStockPriceReceived.
                myStockList.Add(new TinyStock
                {
                    Symbol = GetSelectedStock().Symbol,
                    Price = GetSelectedStock().Price,
                    CurrencyConversion = GetSelectedStock().CurrencyConversion
                });

                StockServiceProxy.GetInstance().LoadPrices(myStockList, this.OnStockPriceReceived,
                typeof(TheStockGameServices.Utilities.ExtendedAverageDailyVolumeData));

            }
            catch (Exception ex)
            {
                // The error is shown to the user and the exception is rethrown, so the failure
                // still reaches the caller.
                AppUtilities.ShowErrorReport(ex);
                throw;
            }
        }

        /// <summary>
        /// Acts only on back navigation. It clears the highlighted item on whichever list page is
        /// the destination, chosen by matching the target URI against table strings, exactly or by
        /// prefix.
        /// </summary>
        protected override void OnNavigatedFrom(System.Windows.Navigation.NavigationEventArgs e)
        {
            if (e.NavigationMode == System.Windows.Navigation.NavigationMode.Back)
            {
                if (e.Uri.OriginalString == StringTable.Get(909586483))
                {
                    LookAt.GetInstance().GetStocksInAccount().UnhighlightItems();
                }
                else if (e.Uri.OriginalString.StartsWith(StringTable.Get(909586470)))
                {
                    IndexStocks.GetInstance().GetIndexCollection().UnhighlightItems();
                }
                else if (e.Uri.OriginalString == StringTable.Get(909586457))
                {
                    GamePages.Instance().GetAccountStocksSource().UnhighlightItems();
                    GamePages.Instance().GetCurrencyExchangeSource().UnhighlightItems();
                }
                else if (e.Uri.OriginalString.StartsWith(StringTable.Get(909583385)))
                {
                    Info.GetInstance().GetInfoItems().UnhighlightItems();
                }
            }
        }

        /// <summary>
        /// Used as the callback instead of OnTradeBought when the trial limit is reached; the
        /// service result is not read. The prompt inserts the limit 5 into its message and offers a
        /// store page or an empty dismissal.
        /// </summary>
        private void ShowTrialLimitPrompt(double? result)
        {
            string message = string.Format(LocalizedStrings.TrialLimitMessage(), 5);
            string title = LocalizedStrings.TrialLimitTitle();

            NotificationBoxCommand[] commands = new NotificationBoxCommand[2];
            commands[0] = new NotificationBoxCommand(LocalizedStrings.BuyFullVersion(), OpenMarketplace);
            commands[1] = new NotificationBoxCommand(LocalizedStrings.Later(), Dismiss);

            NotificationBox.Show(title, message, commands);
        }

        /// <summary>
        /// Routes the confirm button. Trial users whose AppSettings.GetSelectedTab counter has
        /// reached 5 get the counter incremented and a buy request with Number 0, whose reply opens
        /// the trial prompt. The trade callbacks raise that counter after each completed trade.
        /// Otherwise, commodities go to the amount flow and everything else to the share flow.
        /// </summary>
        private void BuyClick(object sender, RoutedEventArgs e)
        {
            if (FeatureFlags.IsTrial() && AppSettings.GetSelectedTab() >= 5)
            {
                AppSettings.SetSelectedTab(AppSettings.GetSelectedTab() + 1);
                GetSelectedStock().Number = 0;
                StockServiceProxy.GetInstance().BuyLongWithAmount(AppSettings.GetCurrentUser().Name,
                    AppSettings.GetCurrentUser().PasswordMD5Core, GetSelectedStock(), this.GetQuantity(), this.ShowTrialLimitPrompt);
                return;
            }
            if (this.GetTradeMode() == SymbolKind.Commodity)
            {
                this.ConfirmAmountTrade();
                return;
            }
            this.ConfirmShareTrade();
        }

        /// <summary>
        /// Validates a commodity amount against the available value, enforces the minimum of 10 and
        /// shows a confirmation. On OK, it fetches a fresh quote that HandleAmountPriceCheck checks
        /// before trading.
        /// </summary>
        private void ConfirmAmountTrade()
        {
            double available = 0d;
            try
            {
                GetSelectedStock().Number = 0;
                this.SetAmount(Convert.ToDouble(this.quantityBox.Text, Palette.currentNumberFormat));
                // totalValueText holds available cash when buying and the holding's value when
                // selling, so it is the upper limit in both directions.
                available = NumberParser.ParseDouble(this.totalValueText.Text, null);
            }
            catch (FormatException)
            {
                // Unparsable input ends the flow with a message before any request is sent.
                MessageBox.Show(this.IsBuying() ? LocalizedStrings.InvalidBuyAmount() : LocalizedStrings.InvalidSellAmount());
                return;
            }

            if (available < this.GetAmount())
            {
                MessageBox.Show(this.IsBuying() ? LocalizedStrings.NotEnoughCash() : LocalizedStrings.NotEnoughHoldings());
                return;
            }

            double cash = NumberParser.ParseDouble(this.totalValueText.Text, null);
            // Amounts under 10 are refused for purchases, and for sales unless the sale leaves
            // less than 1 behind. Selling 5 of 5.5 passes; selling 5 of 20 is refused.
            bool leavesRemainder = available - this.GetAmount() >= 1d;
            if (this.IsBuying() && this.GetAmount() < 10d || !this.IsBuying() && this.GetAmount() < 10d && leavesRemainder)
            {
                string minimumMessage = LocalizedStrings.MinimumTradeAmount();
                string minimum = AppUtilities.FormatPriceText(10d);
                MessageBox.Show(string.Format(minimumMessage, minimum));
                return;
            }

            // Buying subtracts the amount and selling adds it: with 1000 available, buying 400
            // leaves 600 and selling 400 gives 1400.
            double remaining = cash - (this.IsBuying() ? this.GetAmount() : -this.GetAmount());
            bool showCent = false;
            string format = StringTable.Get(909586823);

            string priceString = AppUtilities.FormatPriceFull(GetSelectedStock().Price, StringTable.Get(909586859), showCent, format);
            if (priceString.EndsWith(StringTable.Get(909586828)) || priceString.Contains(StringTable.Get(909583473)))
            {
                priceString = AppUtilities.FormatPriceFull(GetSelectedStock().Price, StringTable.Get(909586859), showCent, StringTable.Get(909586869));
            }

            string amountString = AppUtilities.FormatPriceFull(this.GetAmount(), StringTable.Get(909586859), showCent, format);
            if (amountString.EndsWith(StringTable.Get(909586828)) || amountString.Contains(StringTable.Get(909583473)))
            {
                amountString = AppUtilities.FormatPriceFull(this.GetAmount(), StringTable.Get(909586859), showCent, StringTable.Get(909586869));
            }

            string amountText = AppUtilities.FormatPriceText(this.GetAmount());
            string cashText = AppUtilities.FormatPriceText(cash);
            string remainingText = AppUtilities.FormatPriceWithFlag(remaining, true);

            double profit = 0d;
            // The sale's gain or loss is per unit: converted price minus converted purchase price.
            // Its sign picks the Gain or Loss label, and its magnitude is what gets printed.
            if (!this.IsBuying())
            {
                profit = GetSelectedStock().Price * GetSelectedStock().CurrencyConversion - GetSelectedStock().BuyPrice * GetSelectedStock().CurrencyConversion;
            }
            string profitText = AppUtilities.FormatPriceText(Math.Abs(profit));

            // A negative remainder shows a message from the string table before the confirmation.
            if (remaining < 0d)
            {
                MessageBox.Show(StringTable.Get(909583374));
            }

            string messageFormat = this.IsBuying() ? StringTable.Get(909583610) : StringTable.Get(909583400);
            string confirmation;
            // The sell format takes name, price, amount, profit and then three labels. The buy
            // format takes name, amount, price, cash, remainder and then four labels.
            if (!this.IsBuying())
            {
                confirmation = string.Format(messageFormat,
                    this.stockNameText.Text,
                    priceString,
                    amountText,
                    profitText,
                    LocalizedStrings.PricePerUnit() + LocalizedStrings.Colon(),
                    LocalizedStrings.Value() + LocalizedStrings.Colon(),
                    (profit < 0d ? LocalizedStrings.Loss() : LocalizedStrings.Gain()) + LocalizedStrings.Colon());
            }
            else
            {
                confirmation = string.Format(messageFormat,
                    this.stockNameText.Text,
                    amountString,
                    priceString,
                    cashText,
                    remainingText,
                    LocalizedStrings.BuyWord() + LocalizedStrings.Colon(),
                    LocalizedStrings.PricePerUnit() + LocalizedStrings.Colon(),
                    LocalizedStrings.AvailableCash() + LocalizedStrings.Colon(),
                    LocalizedStrings.CashAfterTrade() + LocalizedStrings.Colon());
            }

            MessageBoxResult result = MessageBox.Show(confirmation,
                this.IsBuying() ? LocalizedStrings.BuyButton() : LocalizedStrings.SellButton(), MessageBoxButton.OKCancel);
            // Confirming does not trade yet: the quote is reloaded and HandleAmountPriceCheck
            // decides.
            if (result == MessageBoxResult.OK)
            {
                List<TinyStock> myStockList = new List<TinyStock>();
                myStockList.Add(GetSelectedStock());
                StockServiceProxy.GetInstance().LoadPrices(myStockList, this.HandleAmountPriceCheck, null);
            }
        }

        /// <summary>
        /// Share-count flow. It parses the quantity and checks it against sharesText, which holds
        /// the affordable maximum when buying and the owned shares when selling. It then enforces
        /// the minimum cost of 10 and confirms; on OK, a fresh quote request goes to
        /// HandleSharePriceCheck.
        /// </summary>
        private void ConfirmShareTrade()
        {
            long availableShares = 0;
            try
            {
                // Number is reset first. For sales it is then set to the quantity to sell, because
                // the sale request carries the snapshot rather than a separate quantity.
                GetSelectedStock().Number = 0;
                this.SetQuantity(Convert.ToInt64(this.quantityBox.Text, Palette.currentNumberFormat));
                if (!this.IsBuying())
                {
                    GetSelectedStock().Number = (int)this.GetQuantity();
                }
                availableShares = Convert.ToInt64(this.sharesText.Text, Palette.currentNumberFormat);
            }
            catch (FormatException)
            {
                MessageBox.Show(this.IsBuying() ? LocalizedStrings.InvalidBuyShares() : LocalizedStrings.InvalidSellShares());
                return;
            }

            if (availableShares < this.GetQuantity())
            {
                MessageBox.Show(this.IsBuying() ? LocalizedStrings.NotEnoughCashForShares() : LocalizedStrings.NotEnoughShares());
                return;
            }

            double cash = NumberParser.ParseDouble(this.totalValueText.Text, null);
            double conversion = GetSelectedStock().CurrencyConversion;
            // Cost is price times rate times quantity, e.g. 25 × 1.2 × 10 = 300.
            double cost = GetSelectedStock().Price * conversion * this.GetQuantity();
            // The minimum of 10 applies to every purchase, and to sales that do not sell all
            // available shares. The hint rounds up: at a converted price of 3, ceil(10 / 3) = 4
            // shares.
            if (this.IsBuying() && cost < 10d || !this.IsBuying() && cost < 10d && this.GetQuantity() < availableShares)
            {
                string minimumMessage = LocalizedStrings.MinimumTradeShares();
                long minimumShares = (long)Math.Ceiling(10d / (GetSelectedStock().Price * conversion));
                string minimum = AppUtilities.FormatPriceText(10d);
                MessageBox.Show(string.Format(minimumMessage, minimum, minimumShares.ToString()));
                return;
            }

            double remaining = cash - (this.IsBuying() ? cost : -cost);
            bool showCent = false;
            string format = StringTable.Get(909586823);
            if (NumberParser.IsForeignSymbol(GetSelectedStock().Symbol))
            {
                showCent = true;
            }
            string currency = CurrencyRegistry.GetCurrencySymbol(GetSelectedStock().Symbol);
            string priceString = AppUtilities.FormatPriceFull(GetSelectedStock().Price, currency, showCent, format);
            if (priceString.EndsWith(StringTable.Get(909586828)) || priceString.Contains(StringTable.Get(909583473)))
            {
                priceString = AppUtilities.FormatPriceFull(GetSelectedStock().Price, currency, showCent, StringTable.Get(909586869));
            }

            string costText = AppUtilities.FormatPriceText(cost);
            string cashText = AppUtilities.FormatPriceText(cash);
            string remainingText = AppUtilities.FormatPriceWithFlag(remaining, true);

            double profit = 0d;
            if (!this.IsBuying())
            {
                // Sale profit is the converted price gain per share times the quantity: price 30,
                // purchase price 25, rate 1 and 4 shares give a gain of 20.
                profit = (GetSelectedStock().Price * GetSelectedStock().CurrencyConversion - GetSelectedStock().BuyPrice * GetSelectedStock().CurrencyConversion) * this.GetQuantity();
            }
            string profitText = AppUtilities.FormatPriceText(Math.Abs(profit));

            if (remaining < 0d)
            {
                MessageBox.Show(StringTable.Get(909583374));
            }

            string messageFormat = this.IsBuying() ? StringTable.Get(909583536) : StringTable.Get(909583610);
            string confirmation;
            if (!this.IsBuying())
            {
                confirmation = string.Format(messageFormat,
                    this.stockNameText.Text,
                    this.GetQuantity(),
                    priceString,
                    costText,
                    profitText,
                    LocalizedStrings.NumberOfShares() + LocalizedStrings.Colon(),
                    LocalizedStrings.PricePerShare() + LocalizedStrings.Colon(),
                    LocalizedStrings.Value() + LocalizedStrings.Colon(),
                    (profit < 0d ? LocalizedStrings.Loss() : LocalizedStrings.Gain()) + LocalizedStrings.Colon());
            }
            else
            {
                confirmation = string.Format(messageFormat,
                    this.stockNameText.Text,
                    this.GetQuantity(),
                    priceString,
                    costText,
                    cashText,
                    remainingText,
                    LocalizedStrings.NumberOfShares() + LocalizedStrings.Colon(),
                    LocalizedStrings.PricePerShare() + LocalizedStrings.Colon(),
                    LocalizedStrings.Cost() + LocalizedStrings.Colon(),
                    LocalizedStrings.AvailableCash() + LocalizedStrings.Colon(),
                    LocalizedStrings.CashAfterTrade() + LocalizedStrings.Colon());
            }

            MessageBoxResult result = MessageBox.Show(confirmation,
                this.IsBuying() ? LocalizedStrings.BuyButton() : LocalizedStrings.SellButton(), MessageBoxButton.OKCancel);
            // Only the symbol, price and rate are sent; the reply goes to HandleSharePriceCheck.
            if (result == MessageBoxResult.OK)
            {
                List<TinyStock> myStockList = new List<TinyStock>();
                myStockList.Add(new TinyStock { Symbol = GetSelectedStock().Symbol, Price = GetSelectedStock().Price, CurrencyConversion = GetSelectedStock().CurrencyConversion });
                StockServiceProxy.GetInstance().LoadPrices(myStockList, this.HandleSharePriceCheck, null);
            }
        }

        /// <summary>
        /// Takes a rate from a service call and ignores null. Otherwise the rate is stored on the
        /// snapshot, and the share trade runs again through HandleSharePriceCheck.
        /// </summary>
        public void ApplyCurrencyConversion(double? conversion)
        {
            if (!conversion.HasValue)
            {
                return;
            }
            GetSelectedStock().CurrencyConversion = conversion.Value;
            List<TinyStock> myStockList = new List<TinyStock>();
            myStockList.Add(GetSelectedStock());
            StockServiceProxy.GetInstance().LoadPrices(myStockList, this.HandleSharePriceCheck, null);
        }

        /// <summary>
        /// Same as ApplyCurrencyConversion, except that the new quote only refreshes the display
        /// through OnStockPriceReceived.
        /// </summary>
        public void ApplyCurrencyConversionAndSave(double? conversion)
        {
            if (!conversion.HasValue)
            {
                return;
            }
            GetSelectedStock().CurrencyConversion = conversion.Value;
            List<TinyStock> myStockList = new List<TinyStock>();
            myStockList.Add(GetSelectedStock());
            StockServiceProxy.GetInstance().LoadPrices(myStockList, this.OnStockPriceReceived, null);
        }

        /// <summary>
        /// Final check for commodity trades before the service call; null or empty quotes stop the
        /// trade silently.
        /// </summary>
        public void HandleAmountPriceCheck(List<TinyStock> newInformation)
        {
            if (newInformation == null || newInformation.Count < 1)
            {
                return;
            }
            if (this.IsBuying())
            {
                // When buying, the purchase price is fixed at the snapshot price, not the price in
                // the new quote.
                GetSelectedStock().BuyPrice = GetSelectedStock().Price;
            }
            // For commodities, CurrencyConversion carries the unit count: an amount of 50 at price
            // 25 gives 2 units, also stored as BuyConversion. OnTradeBought and OnTradeSold then
            // value the trade as 25 × 2 = 50.
            GetSelectedStock().CurrencyConversion = this.GetAmount() / GetSelectedStock().Price;
            GetSelectedStock().BuyConversion = GetSelectedStock().CurrencyConversion;

            // A price that moved by more than 0.01 cancels the trade and redisplays. A stored
            // 25.00 against a received 25.02 aborts; 25.005 would go through.
            if (Math.Abs(newInformation[0].Price - GetSelectedStock().Price) > 0.01)
            {
                MessageBox.Show(LocalizedStrings.PriceChanged());
                this.RefreshPrice(null, new EventArgs());
                return;
            }

            if (this.IsBuying())
            {
                StockServiceProxy.GetInstance().BuyCommodity(AppSettings.GetCurrentUser().Name,
                    AppSettings.GetCurrentUser().PasswordMD5Core, GetSelectedStock(), this.GetAmount(), this.OnTradeBought);
                return;
            }
            StockServiceProxy.GetInstance().SellCommodity(AppSettings.GetCurrentUser().Name,
                AppSettings.GetCurrentUser().PasswordMD5Core, GetSelectedStock(), this.GetAmount(), this.OnTradeSold);
        }

        /// <summary>
        /// Final check for share trades. The fresh quote must match the snapshot's price and rate
        /// within 0.01 each; otherwise the user is told and the page refreshes instead of trading.
        /// </summary>
        public void HandleSharePriceCheck(List<TinyStock> newInformation)
        {
            if (newInformation == null || newInformation.Count < 1)
            {
                return;
            }
            if (this.IsBuying())
            {
                GetSelectedStock().BuyPrice = GetSelectedStock().Price;
                GetSelectedStock().BuyConversion = GetSelectedStock().CurrencyConversion;
            }

            if (Math.Abs(newInformation[0].Price - GetSelectedStock().Price) > 0.01)
            {
                MessageBox.Show(LocalizedStrings.PriceChanged());
                this.RefreshPrice(null, new EventArgs());
                return;
            }

            if (Math.Abs(newInformation[0].CurrencyConversion - GetSelectedStock().CurrencyConversion) > 0.01)
            {
                MessageBox.Show(LocalizedStrings.ExchangeRateChanged());
                this.RefreshPrice(null, new EventArgs());
                return;
            }

            if (this.IsBuying())
            {
                // Quantities beyond int range cannot go into Number. They leave it at the 0 set in
                // ConfirmShareTrade and switch on return mode, while the full long quantity is
                // still passed to the service.
                if (this.GetQuantity() <= int.MaxValue)
                {
                    GetSelectedStock().Number = (int)this.GetQuantity();
                }
                this.SetIsReturnMode(this.GetQuantity() > int.MaxValue);
                StockServiceProxy.GetInstance().BuyLongWithAmount(AppSettings.GetCurrentUser().Name,
                    AppSettings.GetCurrentUser().PasswordMD5Core, GetSelectedStock(), this.GetQuantity(), this.OnTradeBought);
                return;
            }
            // Sales send only the snapshot, whose Number was set to the sale quantity in
            // ConfirmShareTrade.
            StockServiceProxy.GetInstance().Sell(AppSettings.GetCurrentUser().Name,
                AppSettings.GetCurrentUser().PasswordMD5Core, GetSelectedStock(), this.OnTradeSold);
        }

        /// <summary>
        /// Handles the buy result, which is the new cash balance. Null does nothing and a negative
        /// value reports failure. In return mode, holdings are reloaded from the service and the
        /// page goes back. Otherwise the trade counter rises, cash and holdings value on GamePages
        /// are updated and the snapshot is added to the account list. The live tile then gets the
        /// new total and leaderboard data is flagged as needed before going back.
        /// </summary>
        private void OnTradeBought(double? newCash)
        {
            if (newCash.HasValue)
            {
                double stockValue;
                if (newCash < 0d)
                {
                    MessageBox.Show(LocalizedStrings.TradeFailed());
                    return;
                }
                if (this.IsReturnMode())
                {
                    StockServiceProxy.GetInstance().FetchStocks(AppSettings.GetCurrentUser().Name,
                        GamePages.Instance().GetAccountStocksSource().ShowStocks);
                    if (this.NavigationService.CanGoBack)
                    {
                        this.NavigationService.GoBack();
                        return;
                    }
                }
                else
                {
                    AppSettings.SetSelectedTab(AppSettings.GetSelectedTab() + 1);
                    GamePages.Instance().cashTitleText.Text = AppUtilities.FormatPriceWithFlag(newCash.Value, true);
                    stockValue = NumberParser.ParseDouble(GamePages.Instance().cashValueText.Text, null);
                    // Commodity value is price times the stored unit count; share value also
                    // multiplies by quantity. For example, 500 existing plus 25 × 1.2 × 10 gives
                    // 800.
                    if (this.GetTradeMode() == SymbolKind.Commodity)
                    {
                        stockValue += GetSelectedStock().Price * GetSelectedStock().CurrencyConversion;
                    }
                    else
                    {
                        stockValue += GetSelectedStock().Price * GetSelectedStock().CurrencyConversion * this.GetQuantity();
                    }
                    GamePages.Instance().cashValueText.Text = AppUtilities.FormatPriceText(stockValue);
                    GamePages.Instance().GetAccountStocksSource().AddStock(GetSelectedStock());
                    AppUtilities.UpdateLiveTile(stockValue + newCash.Value);
                    GamePages.Instance().SetNeedsLeaderBoardData(true);
                    if (this.NavigationService.CanGoBack)
                    {
                        this.NavigationService.GoBack();
                    }
                }
            }
        }

        /// <summary>
        /// Handles the sale result. Exactly -1 means failure; any other value is taken as the new
        /// cash. Holdings value drops by the sold value, and the page goes back after either
        /// outcome whenever back navigation is possible.
        /// </summary>
        private void OnTradeSold(double? newCash)
        {
            if (newCash.HasValue)
            {
                double stockValue;
                if (newCash == -1d)
                {
                    MessageBox.Show(LocalizedStrings.SaleFailed());
                }
                else
                {
                    AppSettings.SetSelectedTab(AppSettings.GetSelectedTab() + 1);
                    GamePages.Instance().cashTitleText.Text = AppUtilities.FormatPriceWithFlag(newCash.Value, true);
                    stockValue = NumberParser.ParseDouble(GamePages.Instance().cashValueText.Text, null);
                    stockValue -= this.GetTradeMode() == SymbolKind.Commodity
                        ? GetSelectedStock().Price * GetSelectedStock().CurrencyConversion
                        : GetSelectedStock().Price * GetSelectedStock().CurrencyConversion * this.GetQuantity();
                    // Clamped so that a sold value above the displayed total shows 0 rather than a
                    // negative number.
                    if (stockValue < 0d)
                    {
                        stockValue = 0d;
                    }
                    GamePages.Instance().cashValueText.Text = AppUtilities.FormatPriceText(stockValue);
                    GamePages.Instance().GetAccountStocksSource().SellStock(GetSelectedStock());
                    AppUtilities.UpdateLiveTile(stockValue + newCash.Value);
                    GamePages.Instance().SetNeedsLeaderBoardData(true);
                }
                if (this.NavigationService.CanGoBack)
                {
                    this.NavigationService.GoBack();
                }
            }
        }

        /// <summary>
        /// Opens the store detail page; a MarketplaceDetailTask with no content identifier targets
        /// the running app.
        /// </summary>
        private static void OpenMarketplace()
        {
            MarketplaceDetailTask marketplaceTask = new MarketplaceDetailTask();
            marketplaceTask.Show();
        }

        /// <summary>
        /// Empty handler for the Later command.
        /// </summary>
        private static void Dismiss()
        {
        }

        #endregion
    }
}
