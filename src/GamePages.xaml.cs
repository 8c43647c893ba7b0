/*
 * Runs the main tabbed game page: seven pivot tabs for portfolio, search, history, leaderboard,
 * indices, currencies and commodities, each bound to its own collection taken from the XAML
 * ItemsSource. Tab changes and navigation events trigger lazy, one-time server fetches through
 * StockServiceProxy, guarded by per-tab "needs data" flags that are cleared as soon as a request
 * is issued. Taps on list rows pick a target page from the horizontal tap position and pass the
 * chosen item through static selected-stock slots on this class or on Buy. Sharing builds one or
 * more email bodies that are queued and shown one per return to the page. Login state,
 * push-channel registration and trial prompts are coordinated through AppSettings, static flags
 * and the static page instance.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Phone.Controls;
using System.Windows.Navigation;
using System.Globalization;
using Microsoft.Phone.Shell;
using System.IO.IsolatedStorage;
using System.Windows.Threading;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Collections.Generic;
using TheStockGame.TheStockGameServiceReference;
using System.Linq;
using Microsoft.Phone.Tasks;
using Microsoft.Phone.Notification;
using System.Xml.Linq;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using System.Net.NetworkInformation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TheStockGame.Utilities;

namespace TheStockGame
{
    public sealed partial class GamePages : PhoneApplicationPage, IDisposable
    {
        /// <summary>
        /// Stays null, so the ResourceManager lookup in TradeCurrency resolves currency names
        /// against the current UI culture.
        /// </summary>
        private static CultureInfo resourceCulture = null;
        /// <summary>
        /// Static, so the start-up trial prompt in OnNavigatedTo can appear at most once per
        /// process, whatever happens to page instances.
        /// </summary>
        private static bool showTrialOnStart = true;
        /// <summary>
        /// Static count of pivot selection changes; GamePage_SelectionChanged reads it before
        /// incrementing to space out trial prompts.
        /// </summary>
        static int navigationCounter = 0;
        /// <summary>
        /// Last constructed page; static callbacks such as OnChannelUriUpdated reach the UI
        /// dispatcher through it via Instance().
        /// </summary>
        private static GamePages instance = null;
        /// <summary>
        /// Hand-off slot read by the pages navigated to from row taps; it keeps its value across
        /// page instances until overwritten.
        /// </summary>
        private static StockItem selectedStock;

        /// <summary>
        /// Graph control created in the constructor and inserted into the grid that holds
        /// priceValueText.
        /// </summary>
        private HistoryGraph _historyGraph;
        bool disposed = false;

        public ApplicationBarIconButton infoButton;
        private ApplicationBarIconButton refreshButton;
        private ApplicationBarIconButton shareButton;
        private ApplicationBarIconButton tradeButton;

        #region IDisposable Members

        /// <summary>
        /// Marks the page disposed and suppresses finalization; DisposeCore has no resources of its
        /// own to release.
        /// </summary>
        public void Dispose()
        {
            DisposeCore(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        #region IDisposable protected setup
        protected void DisposeCore(bool disposing)
        {
            // Guard so a second Dispose call has no further effect.
            if (!disposed)
            {
                disposed = true;
            }
        }
        #endregion

        /// <summary>
        /// Each needs* flag starts true and is cleared when the matching fetch is issued, so a tab
        /// loads at most once until something sets the flag back to true.
        /// </summary>
        bool needsAccountData = true;
        bool needsLeaderBoardData = true;
        bool needsIndicesData = true;
        bool needsCommoditiesData = true;
        bool needsHistoryData = true;
        bool needsCurrencyData = true;
        /// <summary>
        /// Set when the page sends the user to the login page; OnNavigatedTo then requires stored
        /// credentials on return.
        /// </summary>
        bool loginPending;

        StocksCollection m_StocksCollection;
        StocksInAccountCollection m_StocksInAccountCollection;
        LeaderBoardCollection m_LeaderBoardCollection;
        HistoryCollection m_HistoryCollection;
        IndicesCollection m_IndicesCollection;
        CurrencyExchangeCollection m_CurrenciesCollection;
        CommoditiesCollection m_CommoditiesCollection;

        /// <summary>
        /// Title of the commodity group being expanded; cleared at the start of every commodity
        /// tap.
        /// </summary>
        string selectedCommodityGroup = string.Empty;
        /// <summary>
        /// Becomes true once the page is left, so the tab index in the query string is applied only
        /// on the first arrival.
        /// </summary>
        bool hasNavigatedAway = false;
        /// <summary>
        /// Queue of email bodies still to show; OnNavigatedTo shows the next one whenever the queue
        /// is non-empty.
        /// </summary>
        List<string> pendingEmails = new List<string>();
        string emailSubject = string.Empty;
        /// <summary>
        /// Counts parts already shown so multi-part subjects get "part 1", "part 2" and so on.
        /// </summary>
        int emailPartNumber = 0;

        public GamePages()
        {
            // Stored before anything else so static helpers called during construction can already
            // reach this page.
            instance = this;
            InitializeComponent();
            // Clears the currency symbol on the shared number format so amounts format without a
            // symbol.
            Palette.currentNumberFormat.CurrencySymbol = string.Empty;

            SetHistoryGraph(new HistoryGraph(this));
            // The graph is added as a sibling of priceValueText inside its parent Grid; this
            // assumes that parent is a Grid.
            Grid priceGrid = priceValueText.Parent as Grid;
            priceGrid.Children.Add(GetHistoryGraph());
            // The collections come from the ItemsSource the XAML assigns; the "as" casts leave a
            // field null if the XAML supplies a different type.
            m_StocksCollection = this.stocksList.ItemsSource as StocksCollection;
            m_StocksInAccountCollection = this.accountList.ItemsSource as StocksInAccountCollection;
            m_LeaderBoardCollection = this.leaderBoardList.ItemsSource as LeaderBoardCollection;
            m_HistoryCollection = this.historyList.ItemsSource as HistoryCollection;
            m_IndicesCollection = this.indicesList.ItemsSource as IndicesCollection;
            m_CurrenciesCollection = this.currencyList.ItemsSource as CurrencyExchangeCollection;
            m_CommoditiesCollection = this.commoditiesList.ItemsSource as CommoditiesCollection;
            // Hands the two text blocks to the account collection, which writes cash and stock
            // totals into them.
            GetAccountStocksSource().SetCashBlock(this.cashTitleText);
            GetAccountStocksSource().SetStockValueBlock(this.cashValueText);
            ColorTheme theme = AppUtilities.GetColorTheme();
            // Brushes are stored as DataContext and chosen per theme, so the darker palette gets
            // the brighter variants; profit and cost share the balance brush.
            this.balanceText.DataContext = (theme == ColorTheme.Dark) ? Palette.warningRedBrush : Palette.alertRedBrush;
            this.profitText.DataContext = this.balanceText.DataContext;
            this.costText.DataContext = this.balanceText.DataContext;
            this.changeText.DataContext = (theme == ColorTheme.Dark) ? Palette.brightGainBrush : Palette.gainGreenBrush;
            System.Windows.Media.Brush labelBrush = (theme == ColorTheme.Dark) ? Palette.tealAccentBrush : Palette.blueAccentBrush;
            this.changeLabelText.DataContext = labelBrush;
            this.dayText.DataContext = labelBrush;
            this.dayLabelText.DataContext = labelBrush;
            mainPivot.SelectionChanged += new SelectionChangedEventHandler(GamePage_SelectionChanged);

            BuildApplicationBar();

            InitializeLocalResources();

            // Registers for push notifications only when they are enabled and no channel URI has
            // been saved yet.
            if (AppSettings.GetNotificationsEnabled() && string.IsNullOrEmpty(AppSettings.GetPushChannelUri()))
            {
                RegisterNotifications();
            }
        }

        /// <summary>
        /// The channel event can arrive off the UI thread, so the args are wrapped and the work is
        /// posted to the page's Dispatcher.
        /// </summary>
        private static void OnChannelUriUpdated(object sender, NotificationChannelUriEventArgs e)
        {
            UriDispatchState state = new UriDispatchState();
            state.args = e;
            Instance().Dispatcher.BeginInvoke(new System.Action(state.SaveChannelUri));
        }

        private static void OnChannelError(object sender, NotificationChannelErrorEventArgs e)
        {
        }

        /// <summary>
        /// Fires on every pivot change; it may show a trial prompt, rebuilds the app bar for the
        /// new tab, then lazily loads that tab's data.
        /// </summary>
        private void GamePage_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The counter is tested before it is incremented: the 2nd, 5th, 8th change and so on
            // (counter 1, 4, 7) can show the prompt, and only when the saved tab is above 5 and
            // FeatureFlags.yn() is true.
            if (navigationCounter % 3 == 1 && AppSettings.GetSelectedTab() > 5 && FeatureFlags.yn())
            {
                trialBoxPopup(false);
            }
            navigationCounter++;

            // Rebuilt on every change because the menu leaves out the tab that is now selected.
            BuildApplicationBar();
            // Tabs 3 to 6 each go through a Get*Data helper that fetches only while its needs flag
            // is set; tabs 0 and 1 load nothing here.
            if (mainPivot.SelectedIndex == 3)
            {
                GetLeaderboardData();
            }
            else if (mainPivot.SelectedIndex == 4)
            {
                GetIndicesData();
            }
            else if (mainPivot.SelectedIndex == 5)
            {
                GetCurrenciesData();
            }
            else if (mainPivot.SelectedIndex == 6)
            {
                GetCommoditiesData();
            }
            else if (mainPivot.SelectedIndex == 2 && GetNeedsHistoryData() && (!string.IsNullOrEmpty(AppSettings.GetCurrentUser().Name)))
            {
                StockServiceProxy.GetInstance().FetchHistory(AppSettings.GetCurrentUser().Name, new DateSumListCallback(GetHistorySource().LoadHistory));
                SetNeedsHistoryData(false);
            }
        }

        /// <summary>
        /// Handles each arrival on the page: resumes a queued email, or sets the title, checks
        /// login, applies the tab from the query string, may show the trial prompt and starts data
        /// loading.
        /// </summary>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // Returning from an email compose task lands here, so the next queued part is shown
            // and the rest of the page setup is skipped.
            if (pendingEmails.Count > 0)
            {
                ShowNextEmail();
                return;
            }

            AppUtilities.AddProgressBar(rootGrid, -470);

            try
            {
                // Title is rebuilt on each arrival so it reflects the user name possibly changed
                // on the login page.
                mainPivot.Title = LocalizedStrings.AppName() + StringTable.Get(909582986) + LocalizedStrings.Player() + LocalizedStrings.Colon() + LocalizedStrings.Space() + AppSettings.GetCurrentUser().Name;
                this.searchBox.IsEnabled = true;
                // After a login detour both a name and a password hash must exist; otherwise
                // search is disabled and LoginRequiredException leaves the method.
                if (GetLoginPending())
                {
                    if (string.IsNullOrEmpty(AppSettings.GetCurrentUser().Name)
                        || string.IsNullOrEmpty(AppSettings.GetCurrentUser().PasswordMD5Core))
                    {
                        this.searchBox.IsEnabled = false;

                        throw new LoginRequiredException();
                    }
                }
                // Reached only when the login check passed or no login was pending.
                SetLoginPending(false);

                string tabIndexText;
                // A tab index in the query string selects the pivot; Convert.ToInt32 throws
                // FormatException on a non-numeric value, which the general catch reports and
                // rethrows.
                NavigationContext.QueryString.TryGetValue(StringTable.Get(909585697), out tabIndexText);
                if (tabIndexText != null && !this.hasNavigatedAway)
                {
                    mainPivot.SelectedIndex = System.Convert.ToInt32(tabIndexText, 10);
                }

                if (showTrialOnStart && FeatureFlags.yn())
                {
                    trialBoxPopup(true);
                }
                // Cleared even when no prompt was shown, so the start-up check runs only on the
                // first arrival.
                showTrialOnStart = false;

                // A null argument skips OnPageEntered, leaving data loading and app bar
                // re-enabling undone.
                if (e != null)
                {
                    OnPageEntered(e.NavigationMode);
                }
            }
            catch (LoginRequiredException)
            {
                // Login failures are rethrown without an error report; every other exception is
                // reported first and then rethrown.
                throw;
            }
            catch (Exception ex)
            {
                AppUtilities.ShowErrorReport(ex);
                throw;
            }
        }

        /// <summary>
        /// This function is used to redirect pivot item for appbar.
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The click event</param>
        public void SelectFirstTab(object sender, EventArgs e)
        {
            SelectTab(0);
        }
        public void SelectSecondTab(object sender, EventArgs e)
        {
            SelectTab(1);
        }
        public void SelectThirdTab(object sender, EventArgs e)
        {
            SelectTab(2);
        }
        public void SelectFourthTab(object sender, EventArgs e)
        {
            SelectTab(3);
        }
        public void SelectFifthTab(object sender, EventArgs e)
        {
            SelectTab(4);
        }
        public void SelectSixthTab(object sender, EventArgs e)
        {
            SelectTab(5);
        }
        public void SelectSeventhTab(object sender, EventArgs e)
        {
            SelectTab(6);
        }

        /// <summary>
        /// Every Select*Tab handler funnels here; setting SelectedIndex raises SelectionChanged,
        /// which rebuilds the app bar and loads data.
        /// </summary>
        public void SelectTab(int pivotIndex)
        {
            mainPivot.SelectedIndex = pivotIndex;
        }

        public void NavigateToOverview(object sender, EventArgs e)
        {
            this.NavigationService.Navigate(new Uri(StringTable.Get(909583704), UriKind.Relative));
        }

        public void NavigateToAlerts(object sender, EventArgs e)
        {
            this.NavigationService.Navigate(new Uri(StringTable.Get(909585873), UriKind.Relative));
        }

        public void NavigateToTrade(object sender, EventArgs e)
        {
            this.NavigationService.Navigate(new Uri(StringTable.Get(909585298), UriKind.Relative));
        }

        private void LogIn_Click(object sender, EventArgs e)
        {
            this.NavigationService.Navigate(new Uri(StringTable.Get(909585867), UriKind.Relative));
        }

        /// <summary>
        /// Forces a reload for the current tab regardless of the needs flags, and leaves the flags
        /// unchanged.
        /// </summary>
        private void Refresh_Click(object sender, EventArgs e)
        {
            if (mainPivot.SelectedIndex == 0)
            {
                GetAccountStocksSource().ReloadStocks(null);
            }
            else if (mainPivot.SelectedIndex == 1)
            {
                GetStocksSource().RefreshPrices();
            }
            else if (mainPivot.SelectedIndex == 2)
            {
                // History refresh is skipped silently when no user name is stored.
                if (!string.IsNullOrEmpty(AppSettings.GetCurrentUser().Name))
                    StockServiceProxy.GetInstance().FetchHistory(AppSettings.GetCurrentUser().Name, new DateSumListCallback(GetHistorySource().LoadHistory));
            }
            else if (mainPivot.SelectedIndex == 3)
            {
                GetAccountStocksSource().RefreshAll();
            }
            else if (mainPivot.SelectedIndex == 4)
            {
                // Index refresh is two steps: the name list first, then OnIndexListReceived
                // fetches the quotes.
                StockServiceProxy.GetInstance().FetchIndexList(new NameListCallback(this.OnIndexListReceived));
            }
            else if (mainPivot.SelectedIndex == 5)
            {
                StockServiceProxy.GetInstance().FetchHistoryMap(new PriceHistoryCallback(GetCurrencyExchangeSource().SetRates));
            }
            else if (mainPivot.SelectedIndex == 6)
            {
                GetCommoditiesSource().SubscribeStocks();
            }
        }

        private void InfoButton_Click(object sender, EventArgs e)
        {
            this.NavigationService.Navigate(new Uri(StringTable.Get(909585917), UriKind.Relative));
        }

        /// <summary>
        /// Menu bar operation.
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The click event</param>
        private void SendToFriend_Click(object sender, EventArgs e)
        {
            // On the leaderboard tab the mail is one leaderboard body; on any other tab the
            // history summary is put in front of the first portfolio part.
            string subject = string.Empty;
            string body = string.Empty;
            List<string> bodies = new List<string>();
            try
            {
                AppUtilities.ShowBusyIndicator();
                if (mainPivot.SelectedIndex == 3)
                {
                    BuildLeaderBoardEmail(out subject, out body);
                    bodies.Add(body);
                }
                else
                {
                    BuildHistoryEmail(out subject, out body);
                    // The portfolio builder returns the same subject as the history builder, so
                    // overwriting it changes nothing.
                    BuildPortfolioEmail(out subject, out bodies);
                    if (bodies.Count > 0)
                    {
                        // Example: history text H and portfolio parts [P1, P2] become [H+P1, P2];
                        // with no portfolio parts the list is just [H].
                        bodies[0] = body + bodies[0];
                    }
                    else
                    {
                        bodies.Add(body);
                    }
                }
            }
            catch (Exception ex)
            {
                AppUtilities.ShowErrorReport(ex);
                throw;
            }
            finally
            {
                // The busy indicator is hidden even when a builder throws; the exception is
                // rethrown, so SendEmails runs only after a successful build.
                AppUtilities.HideBusyIndicator();
            }

            SendEmails(subject, bodies);
        }
        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            base.OnNavigatedFrom(e);
            // Recorded so later arrivals ignore the tab index in the query string.
            this.hasNavigatedAway = true;
        }

        public void SearchTap(object sender, System.Windows.Input.GestureEventArgs args)
        {
            // Searches only when the box has text; the old result text is cleared first.
            if (!string.IsNullOrEmpty(Instance().searchBox.Text))
            {
                this.searchResultText.Text = string.Empty;
                GetStocksSource().SearchClick(sender, args);
            }
        }

        /// <summary>
        /// Stores the tapped row in the static selected-stock slot for the destination page; taps
        /// on no item or on an item without a name do nothing.
        /// </summary>
        private void SelectStock4Buy(object sender, System.Windows.Input.GestureEventArgs e)
        {
            ListBox lstStockData = sender as ListBox;
            SetSelectedStock(lstStockData.SelectedItem as StockItem);
            if (GetSelectedStock() == null || string.IsNullOrEmpty(GetSelectedStock().StockName))
            {
                return;
            }
            NavigationService.Navigate(new Uri(StringTable.Get(909585811), UriKind.Relative));
        }

        private void WantInfo_Tap(object sender, System.Windows.Input.GestureEventArgs args)
        {
            ListBox listOfLeaderBoard = sender as ListBox;
            LeaderBoardEntry leader = listOfLeaderBoard.SelectedItem as LeaderBoardEntry;
            if (leader == null || string.IsNullOrEmpty(leader.Name))
            {
                return;
            }
            // The player name is passed through LookAt's static setter before navigating.
            LookAt.SetPlayerName(leader.Name);
            NavigationService.Navigate(new Uri(StringTable.Get(909586483), UriKind.Relative));
        }

        /// <summary>
        /// Splits the row into four equal horizontal zones by tap X against page width: buy, sell,
        /// open the currency page, or rate details.
        /// </summary>
        private void InfoCurrency_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Point point = e.GetPosition(this);
            ListBox list = sender as ListBox;
            CurrencyItem exchange = list.SelectedItem as CurrencyItem;

            // A negative Index marks a row that is not a tradable currency, so taps on it are
            // ignored.
            if (exchange == null || exchange.Index < 0)
            {
                return;
            }

            // Example with ActualWidth 480: X below 120 buys, 120 to 239 sells, 240 to 359 opens
            // the currency page, 360 and above opens rate details.
            if (point.X < ActualWidth / 4)
            {
                TradeCurrency(exchange, true);
            }
            else if (point.X < ActualWidth / 2)
            {
                // The sell zone only acts when the row shows its sell icon; otherwise the tap is
                // ignored.
                if (exchange.IconSellVisible == Visibility.Visible)
                {
                    TradeCurrency(exchange, false);
                }
                return;
            }
            else if (point.X < 3 * ActualWidth / 4)
            {
                GoToBuyCurrency(exchange);
            }
            else
            {
                GoToRateDetails(exchange);
            }
        }

        /// <summary>
        /// Reuses Buy's static selected Stock, creating one only if none exists; Market is cleared
        /// so leftover values from an earlier selection do not carry over.
        /// </summary>
        private void GoToBuyCurrency(CurrencyItem exchange)
        {
            if (Buy.GetSelectedStock() == null)
            {
                Buy.SetSelectedStock(new Stock());
            }
            Buy.GetSelectedStock().Name = exchange.Currency;
            Buy.GetSelectedStock().Symbol = exchange.Symbol;
            Buy.GetSelectedStock().Market = string.Empty;
            this.NavigationService.Navigate(new Uri(StringTable.Get(909583637), UriKind.Relative));
        }
        /// <summary>
        /// Builds a one-unit StockItem for the trade page; buying uses the parsed dollar rate,
        /// selling uses the account's lots and bought price.
        /// </summary>
        private void TradeCurrency(CurrencyItem exchange, bool isBuy)
        {
            if (exchange == null || string.IsNullOrEmpty(exchange.Currency)) return;

            // Parses InDollar with the format taken from StringTable and no explicit format
            // provider.
            double inDollar = NumberParser.ParseDouble(exchange.InDollar, StringTable.Get(909586859), null);
            // Display name comes from the localized resources, keyed by the currency string.
            string name = LocalizedStrings.GetResourceManager().GetString(exchange.Currency, resourceCulture);
            string symbol = exchange.Symbol;
            int holdings = 0;

            if (!isBuy)
            {
                // For a sale the held position is found by symbol; its lot count and purchase
                // price replace the quoted rate.
                SetSelectedStock(AppUtilities.FindStockInAccount(symbol));
                holdings = GetSelectedStock().GetLots();
                inDollar = GetSelectedStock().GetBoughtPrice();
            }

            // The temporary lookup result is replaced by a fresh item, so the trade page always
            // receives this constructed StockItem.
            SetSelectedStock(new StockItem(name, symbol, inDollar, string.Empty, holdings, 1, inDollar, 1, false));
            // The same base route gets a buy or a sell suffix depending on isBuy.
            NavigationService.Navigate(new Uri(StringTable.Get(909583695) + (isBuy ? StringTable.Get(909583724) : StringTable.Get(909583719)), UriKind.Relative));
        }

        /// <summary>
        /// The key of the row's selected rate becomes the symbol stored in Buy and part of the
        /// detail URI.
        /// </summary>
        private void GoToRateDetails(CurrencyItem exchange)
        {
            Stock stock = new Stock();
            stock.Symbol = exchange.GetSelectedRate().Key;
            stock.Name = string.Empty;
            stock.Market = string.Empty;

            Buy.SetSelectedStock(stock);
            NavigationService.Navigate(new Uri(StringTable.Get(909586504) + exchange.GetSelectedRate().Key + StringTable.Get(909586900), UriKind.Relative));
        }

        /// <summary>
        /// Tap zones match InfoCurrency_Tap: first quarter opens the buy page, second quarter
        /// another stock page, third the page GoToBuyCurrency uses, fourth a symbol chart.
        /// </summary>
        private void SelectStock(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Point point = e.GetPosition(this);
            ListBox lstStockData = sender as ListBox;
            SetSelectedStock(lstStockData.SelectedItem as StockItem);
            if (GetSelectedStock() == null || string.IsNullOrEmpty(GetSelectedStock().StockName))
            {
                return;
            }
            else if (point.X >= ActualWidth / 2)
            {
                Stock recommendStock = new Stock();

                recommendStock.Price = GetSelectedStock().Price;
                recommendStock.BuyPrice = GetSelectedStock().GetBoughtPrice();
                recommendStock.BuyConversion = GetSelectedStock().GetBoughtAmount();
                recommendStock.Symbol = GetSelectedStock().Symbol;
                recommendStock.Name = GetSelectedStock().GetDisplayName();
                recommendStock.Market = GetSelectedStock().GetMarket();
                recommendStock.CurrencyConversion = GetSelectedStock().GetUnits().Value;
                Buy.SetSelectedStock(recommendStock);
            }

            // Computed once for the fourth zone, where a symbol of kind None leads to no
            // navigation.
            SymbolKind symbolKind = NumberParser.GetSymbolKind(GetSelectedStock().Symbol);
            if (point.X < ActualWidth / 4)
            {
                NavigationService.Navigate(new Uri(StringTable.Get(909585811), UriKind.Relative));
            }
            else if (point.X < ActualWidth / 2)
            {
                NavigationService.Navigate(new Uri(StringTable.Get(909585801), UriKind.Relative));
            }
            else if (point.X < 3 * ActualWidth / 4)
            {
                NavigationService.Navigate(new Uri(StringTable.Get(909583637), UriKind.Relative));
            }
            else if (symbolKind != SymbolKind.None)
            {
                NavigationService.Navigate(new Uri(StringTable.Get(909586504) + GetSelectedStock().Symbol, UriKind.Relative));
            }
        }

        private void StartTester(object sender, System.Windows.Input.GestureEventArgs e)
        {
        }

        private void Chart(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so the bounds check also covers an
            // empty selection.
            int index = indicesList.SelectedIndex;
            if (index >= 0 && index < indicesList.Items.Count)
            {
                // A direct cast, so an item of another type throws InvalidCastException.
                QuoteRow indexRow = (QuoteRow)indicesList.Items[index];
                if (indexRow == null || string.IsNullOrEmpty(indexRow.Symbol))
                {
                    return;
                }

                Stock stock = new Stock();
                // The stock is built from the index row with CurrencyConversion set to 0.
                stock.CurrencyConversion = 0;
                stock.Price = indexRow.Quotation;
                stock.Symbol = indexRow.Symbol;
                stock.Name = indexRow.Index;
                Buy.SetSelectedStock(stock);

                NavigationService.Navigate(new Uri(StringTable.Get(909586504) + indexRow.Symbol, UriKind.Relative));
            }
        }

        /// <summary>
        /// The list mixes group headers (entries whose GetStock() is null) and commodities; the tap
        /// opens a commodity, collapses an expanded group or expands a collapsed one.
        /// </summary>
        private void SelectCommodity(object sender, System.Windows.Input.GestureEventArgs e)
        {
            SetSelectedCommodityGroup(string.Empty);

            ListBox list = sender as ListBox;
            IndexEntryModel commodity = list.SelectedItem as IndexEntryModel;
            IndexEntryModel nextCommodity = null;
            // Looks one row ahead: a commodity right after a header means that group is already
            // expanded.
            if ((list.SelectedIndex + 1) < list.Items.Count)
            {
                nextCommodity = list.Items[list.SelectedIndex + 1] as IndexEntryModel;
            }
            if (commodity == null) return;

            if (commodity.GetStock() != null)
            {
                OpenCommodity(list, commodity);
            }
            else if (nextCommodity != null && nextCommodity.GetStock() != null)
            {
                // Tapping an expanded header removes its rows, so the group collapses.
                GetCommoditiesSource().RemoveGroup(commodity.Name);
            }
            else if (commodity.GetStock() == null)
            {
                // Tapping a collapsed header asks the server for that group's prices.
                LoadCommodityGroup(list, commodity.GetTitle());
            }
        }

        /// <summary>
        /// This function is used to get newest data about commodity and assigned the data to commodity collection.
        /// </summary>
        /// <param name="list">Commodity data list</param>
        /// <param name="groupName">Name of the commodity group</param>
        private void LoadCommodityGroup(ListBox list, string groupName)
        {
            // Recorded before the fetch; it stays set even when no group has that name and nothing
            // is requested.
            SetSelectedCommodityGroup(groupName);
            Dictionary<string, List<Pair<string, string>>> groups = GetCommoditiesSource().GetGroups();

            foreach (KeyValuePair<string, List<Pair<string, string>>> group in groups)
            {
                if (group.Key == groupName)
                {
                    List<TinyStock> symbols = new List<TinyStock>();
                    foreach (Pair<string, string> pair in group.Value)
                    {
                        // Each symbol gets a '|' prefix, so a pair whose first value is "ABC" is
                        // requested as "|ABC".
                        symbols.Add(new TinyStock { Symbol = '|' + pair.GetFirst() });
                    }
                    // Prices are loaded asynchronously and AddGroupedStocks inserts the returned
                    // rows into the commodity collection.
                    StockServiceProxy.GetInstance().LoadPrices(symbols, new TinyStockListCallback(GetCommoditiesSource().AddGroupedStocks), null);
                    break;
                }
            }
        }

        /// <summary>
        /// This function is used to select one commodity and open its buy page.
        /// </summary>
        /// <param name="list">Commodity data list</param>
        /// <param name="commodity">One piece of commodity</param>
        private void OpenCommodity(ListBox list, IndexEntryModel commodity)
        {
            TinyStock stock = commodity.GetStock();
            string groupName = string.Empty;
            // Scans upward from the tapped row to the nearest header; the group name stays empty
            // if there is none above.
            for (int i = list.SelectedIndex - 1; i >= 0; i--)
            {
                IndexEntryModel groupEntry = list.Items[i] as IndexEntryModel;
                if (groupEntry.GetStock() == null)
                {
                    groupName = groupEntry.GetTitle();
                    break;
                }
            }
            // Adds the same '|' prefix LoadCommodityGroup uses when the symbol lacks it; this
            // changes the TinyStock held by the list entry.
            if (stock.Symbol[0] != '|')
            {
                stock.Symbol = '|' + stock.Symbol;
            }
            // The commodity becomes a one-unit StockItem, with the group name in the market slot
            // and the current price used for both prices.
            SetSelectedStock(new StockItem(commodity.GetTitle(), stock.Symbol, stock.Price, groupName, 0, 1, stock.Price, 1, false));
            NavigationService.Navigate(new Uri(StringTable.Get(909585811), UriKind.Relative));
        }

        public HistoryGraph GetHistoryGraph()
        {
            return _historyGraph;
        }

        public void SetHistoryGraph(HistoryGraph historyGraph)
        {
            _historyGraph = historyGraph;
        }

        /// <summary>
        /// Returns the most recently constructed page, or null before any page exists.
        /// </summary>
        public static GamePages Instance()
        {
            return instance;
        }

        public static StockItem GetSelectedStock()
        {
            return selectedStock;
        }

        public static void SetSelectedStock(StockItem stock)
        {
            selectedStock = stock;
        }

        public StocksCollection GetStocksSource()
        {
            return m_StocksCollection;
        }

        public StocksInAccountCollection GetAccountStocksSource()
        {
            return m_StocksInAccountCollection;
        }

        public LeaderBoardCollection GetLeaderBoardSource()
        {
            return m_LeaderBoardCollection;
        }

        public HistoryCollection GetHistorySource()
        {
            return m_HistoryCollection;
        }

        public IndicesCollection GetIndicesSource()
        {
            return m_IndicesCollection;
        }

        public CurrencyExchangeCollection GetCurrencyExchangeSource()
        {
            return m_CurrenciesCollection;
        }

        public CommoditiesCollection GetCommoditiesSource()
        {
            return m_CommoditiesCollection;
        }

        /// <summary>
        /// The only setter among the collection fields; every other collection is fixed once the
        /// constructor has run.
        /// </summary>
        public void SetCommoditiesSource(CommoditiesCollection collection)
        {
            m_CommoditiesCollection = collection;
        }

        /// <summary>
        /// The paired get/set methods let other code set a flag back to true so the next visit to
        /// that tab fetches again.
        /// </summary>
        public bool GetNeedsAccountData()
        {
            return needsAccountData;
        }

        public void SetNeedsAccountData(bool value)
        {
            needsAccountData = value;
        }

        public bool GetNeedsLeaderBoardData()
        {
            return needsLeaderBoardData;
        }

        public void SetNeedsLeaderBoardData(bool value)
        {
            needsLeaderBoardData = value;
        }

        public bool GetNeedsIndicesData()
        {
            return needsIndicesData;
        }

        public void SetNeedsIndicesData(bool value)
        {
            needsIndicesData = value;
        }

        public bool GetNeedsCommoditiesData()
        {
            return needsCommoditiesData;
        }

        public void SetNeedsCommoditiesData(bool value)
        {
            needsCommoditiesData = value;
        }

        public bool GetNeedsHistoryData()
        {
            return needsHistoryData;
        }

        public void SetNeedsHistoryData(bool value)
        {
            needsHistoryData = value;
        }

        public bool GetNeedsCurrencyData()
        {
            return needsCurrencyData;
        }

        public void SetNeedsCurrencyData(bool value)
        {
            needsCurrencyData = value;
        }

        public bool GetLoginPending()
        {
            return loginPending;
        }

        public void SetLoginPending(bool value)
        {
            loginPending = value;
        }

        public string GetSelectedCommodityGroup()
        {
            return selectedCommodityGroup;
        }

        public void SetSelectedCommodityGroup(string value)
        {
            selectedCommodityGroup = value;
        }

        /// <summary>
        /// Localizes headers and labels by fixed pivot position, so the XAML must keep tabs 0 to 6
        /// in this order.
        /// </summary>
        private void InitializeLocalResources()
        {
            // A fresh page starts with no login pending.
            SetLoginPending(false);
            mainPivot.Title = LocalizedStrings.AppName() + StringTable.Get(909582986) + LocalizedStrings.Player() + LocalizedStrings.Colon() + LocalizedStrings.Space() + AppSettings.GetCurrentUser().Name;
            ItemCollection items = mainPivot.Items;
            PivotItem accountItem = items[0] as PivotItem;
            accountItem.Header = LocalizedStrings.PortfolioHeader();
            PivotItem searchItem = items[1] as PivotItem;
            searchItem.Header = LocalizedStrings.SearchHeader();
            summaryText.Text = LocalizedStrings.SearchResults() + LocalizedStrings.Colon();
            searchResultText.Text = string.Empty;
            // Exactly one of the two flag images stays visible: the light theme hides the first,
            // any other theme hides the second.
            if (AppUtilities.GetColorTheme() == ColorTheme.Light)
            {
                firstFlagImage.Visibility = Visibility.Collapsed;
            }
            else
            {
                secondFlagImage.Visibility = Visibility.Collapsed;
            }
            PivotItem historyItem = items[2] as PivotItem;
            historyItem.Header = LocalizedStrings.HistoryHeader();
            PivotItem leaderBoardItem = items[3] as PivotItem;
            leaderBoardItem.Header = LocalizedStrings.LeaderBoardHeader();
            accountValueText.Text = LocalizedStrings.StocksValue() + LocalizedStrings.Colon();
            accountTotalText.Text = LocalizedStrings.AvailableCash() + LocalizedStrings.Colon();
            priceTitleText.Text = LocalizedStrings.HistoryTitle();
            priceValueText.Text = LocalizedStrings.StocksValue() + LocalizedStrings.Plus() + LocalizedStrings.Cash();
            System.Windows.Media.Brush labelColor = AppUtilities.GetColorTheme() == ColorTheme.Dark ? Palette.tealAccentBrush : Palette.blueAccentBrush;
            priceTitleText.Foreground = labelColor;
            priceValueText.Foreground = labelColor;
            cashValueText.Text = LocalizedStrings.GetDefaultValue();
            cashTitleText.Text = LocalizedStrings.GetDefaultValue();
            balanceText.Text = LocalizedStrings.Cash();
            PivotItem indexItem = items[4] as PivotItem;
            indexItem.Header = LocalizedStrings.IndicesHeader();
            profitText.Text = LocalizedStrings.StocksValue();
            costText.Text = LocalizedStrings.PurchaseCost();
            PivotItem currencyItem = items[5] as PivotItem;
            currencyItem.Header = LocalizedStrings.CurrenciesHeader();
            changeText.Text = LocalizedStrings.IndexChange();
            PivotItem commodityItem = items[6] as PivotItem;
            commodityItem.Header = LocalizedStrings.CommoditiesHeader();
            AppUtilities.AddProgressBar(rootGrid, -510);
        }

        /// <summary>
        /// Creates or reuses the named push channel and records its URI in AppSettings; on failure
        /// the stored URI is cleared so registration is tried again later.
        /// </summary>
        public static void RegisterNotifications()
        {
            string channelName = StringTable.Get(909585831);
            HttpNotificationChannel channel = null;
            try
            {
                // When a channel of this name already exists, the handlers are attached again and
                // its current URI is saved straight away.
                channel = HttpNotificationChannel.Find(channelName);
                if (channel == null)
                {
                    // A new channel reports its URI later through OnChannelUriUpdated, after Open
                    // and binding to the shell tile.
                    channel = new HttpNotificationChannel(channelName);
                    channel.ChannelUriUpdated += new EventHandler<NotificationChannelUriEventArgs>(OnChannelUriUpdated);
                    channel.ErrorOccurred += new EventHandler<NotificationChannelErrorEventArgs>(OnChannelError);
                    channel.Open();
                    channel.BindToShellTile();
                }
                else
                {
                    channel.ChannelUriUpdated += new EventHandler<NotificationChannelUriEventArgs>(OnChannelUriUpdated);
                    channel.ErrorOccurred += new EventHandler<NotificationChannelErrorEventArgs>(OnChannelError);
                    // If the existing channel has no URI yet, ChannelUri.ToString throws
                    // NullReferenceException, which the next catch turns into an empty stored URI.
                    AppSettings.SetPushChannelUri(channel.ChannelUri.ToString());
                }
            }
            catch (NullReferenceException)
            {
                AppSettings.SetPushChannelUri(string.Empty);
            }
            catch (Exception ex)
            {
                // Other errors are reported and rethrown after the stored URI is cleared.
                AppUtilities.ShowErrorReport(ex);
                AppSettings.SetPushChannelUri(string.Empty);
                throw;
            }
            finally
            {
                if (channel != null && channel.ChannelUri != null)
                {
                    channel.Dispose();
                }
            }
        }

        /// <summary>
        /// Builds a new app bar on every call, so buttons and handlers from the previous bar are
        /// dropped with it.
        /// </summary>
        private void BuildApplicationBar()
        {
            ApplicationBar = new ApplicationBar();
            ApplicationBar.IsMenuEnabled = true;
            ApplicationBar.IsVisible = true;
            ApplicationBar.Opacity = 1;
            ApplicationBar.Buttons.Clear();

            // The info icon depends on whether any pending watchers exist.
            string infoIcon = AppSettings.GetPendingWatchers().Count > 0 ? StringTable.Get(909585515) : StringTable.Get(909585485);
            infoButton = new ApplicationBarIconButton(new Uri(infoIcon, UriKind.Relative));
            infoButton.Text = LocalizedStrings.InfoButton();
            infoButton.Click += new EventHandler(InfoButton_Click);
            ApplicationBar.Buttons.Add(infoButton);

            refreshButton = new ApplicationBarIconButton(new Uri(StringTable.Get(909583027), UriKind.Relative));
            refreshButton.Text = LocalizedStrings.Refresh();
            refreshButton.Click += new EventHandler(Refresh_Click);
            ApplicationBar.Buttons.Add(refreshButton);

            shareButton = new ApplicationBarIconButton(new Uri(StringTable.Get(909585412), UriKind.Relative));
            shareButton.Text = LocalizedStrings.ShareButton();
            shareButton.Click += new EventHandler(SendToFriend_Click);
            ApplicationBar.Buttons.Add(shareButton);

            tradeButton = new ApplicationBarIconButton(new Uri(StringTable.Get(909585372), UriKind.Relative));
            tradeButton.Text = LocalizedStrings.TradeButton();
            tradeButton.Click += new EventHandler(NavigateToTrade);
            ApplicationBar.Buttons.Add(tradeButton);

            // Each tab gets a menu item only when it is not the current tab, so with tab 2
            // selected the menu offers the other six.
            if (mainPivot.SelectedIndex != 0)
            {
                ApplicationBarMenuItem accountMenu = new ApplicationBarMenuItem(LocalizedStrings.PortfolioHeader());
                ApplicationBar.MenuItems.Add(accountMenu);
                accountMenu.Click += new EventHandler(SelectFirstTab);
            }
            if (mainPivot.SelectedIndex != 1)
            {
                ApplicationBarMenuItem searchMenu = new ApplicationBarMenuItem(LocalizedStrings.SearchHeader());
                ApplicationBar.MenuItems.Add(searchMenu);
                searchMenu.Click += new EventHandler(SelectSecondTab);
            }
            if (mainPivot.SelectedIndex != 2)
            {
                ApplicationBarMenuItem historyMenu = new ApplicationBarMenuItem(LocalizedStrings.HistoryHeader());
                ApplicationBar.MenuItems.Add(historyMenu);
                historyMenu.Click += new EventHandler(SelectThirdTab);
            }
            if (mainPivot.SelectedIndex != 3)
            {
                ApplicationBarMenuItem leaderBoardMenu = new ApplicationBarMenuItem(LocalizedStrings.LeaderBoardHeader());
                ApplicationBar.MenuItems.Add(leaderBoardMenu);
                leaderBoardMenu.Click += new EventHandler(SelectFourthTab);
            }
            if (mainPivot.SelectedIndex != 4)
            {
                ApplicationBarMenuItem indexMenu = new ApplicationBarMenuItem(LocalizedStrings.IndicesHeader());
                ApplicationBar.MenuItems.Add(indexMenu);
                indexMenu.Click += new EventHandler(SelectFifthTab);
            }
            if (mainPivot.SelectedIndex != 5)
            {
                ApplicationBarMenuItem currencyMenu = new ApplicationBarMenuItem(LocalizedStrings.CurrenciesHeader());
                ApplicationBar.MenuItems.Add(currencyMenu);
                currencyMenu.Click += new EventHandler(SelectSixthTab);
            }
            if (mainPivot.SelectedIndex != 6)
            {
                ApplicationBarMenuItem commodityMenu = new ApplicationBarMenuItem(LocalizedStrings.CommoditiesHeader());
                ApplicationBar.MenuItems.Add(commodityMenu);
                commodityMenu.Click += new EventHandler(SelectSeventhTab);
            }
            // The login item appears only when FeatureFlags.yn() returns false; the alerts and
            // settings items are always added.
            if (!FeatureFlags.yn())
            {
                ApplicationBarMenuItem loginMenu = new ApplicationBarMenuItem(LocalizedStrings.LogIn());
                ApplicationBar.MenuItems.Add(loginMenu);
                loginMenu.Click += new EventHandler(LogIn_Click);
            }
            ApplicationBarMenuItem alertsMenu = new ApplicationBarMenuItem(LocalizedStrings.AlertsMenu());
            ApplicationBar.MenuItems.Add(alertsMenu);
            alertsMenu.Click += new EventHandler(NavigateToAlerts);
            ApplicationBarMenuItem overviewMenu = new ApplicationBarMenuItem(LocalizedStrings.SettingsAndFeedback());
            ApplicationBar.MenuItems.Add(overviewMenu);
            overviewMenu.Click += new EventHandler(NavigateToOverview);
        }

        /// <summary>
        /// Same lazy pattern as the other Get*Data methods: fetch only while the flag is set, and
        /// clear it right after issuing the request rather than when data arrives.
        /// </summary>
        private void GetIndicesData()
        {
            if (GetNeedsIndicesData())
            {
                StockServiceProxy.GetInstance().FetchIndexList(new NameListCallback(this.OnIndexListReceived));
                SetNeedsIndicesData(false);
            }
        }

        private void GetCommoditiesData()
        {
            if (GetNeedsCommoditiesData())
            {
                StockServiceProxy.GetInstance().FetchCommodities(new NestedTableCallback(GetCommoditiesSource().Reload));
                SetNeedsCommoditiesData(false);
            }
        }

        /// <summary>
        /// Second step of the index load: the received names are turned into one batch quote
        /// request that fills the indices collection.
        /// </summary>
        private void OnIndexListReceived(List<string> indexNames)
        {
            StockServiceProxy.GetInstance().FetchIndices(indexNames, new TinyStockBatchCallback(GetIndicesSource().EnsureIndices));
        }

        private void GetCurrenciesData()
        {
            if (GetNeedsCurrencyData())
            {
                StockServiceProxy.GetInstance().FetchHistoryMap(new PriceHistoryCallback(GetCurrencyExchangeSource().SetRates));
                SetNeedsCurrencyData(false);
            }
        }

        private void GetLeaderboardData()
        {
            if (GetNeedsLeaderBoardData())
            {
                StockServiceProxy.GetInstance().FetchLeaderBoard(new LeaderBoardCallback(GetLeaderBoardSource().SetAndRefresh));
                SetNeedsLeaderBoardData(false);
            }
        }

        /// <summary>
        /// The email sender 
        /// </summary>
        /// <param name="subject">The subject of email</param>
        /// <param name="bodies">The bodies of the emails</param>
        private void SendEmails(string subject, List<string> bodies)
        {
            // A notice is shown first when the mail has to go out in several parts.
            if (bodies.Count > 1)
            {
                MessageBox.Show(LocalizedStrings.EmailSplit());
            }
            try
            {
                // Resets the part counter and takes the body list itself as the queue; showing is
                // posted to the Dispatcher rather than done inside the click handler.
                emailPartNumber = 0;
                emailSubject = subject;
                pendingEmails = bodies;
                this.Dispatcher.BeginInvoke(new System.Action(ShowNextEmail));
            }
            catch (ArgumentOutOfRangeException)
            {
            }
            catch (InvalidOperationException ex)
            {
                AppUtilities.ShowErrorReport(ex);
            }
            catch (Exception ex)
            {
                AppUtilities.ShowErrorReport(ex);
                throw;
            }
        }

        /// <summary>
        /// Shows one queued body in the email composer and removes it; OnNavigatedTo calls this
        /// again on each return until the queue is empty.
        /// </summary>
        private void ShowNextEmail()
        {
            EmailComposeTask task = new EmailComposeTask();
            string subject = emailSubject;
            // Example with three bodies: counts 3, 2 and 1 give parts 1, 2 and 3, the last through
            // emailPartNumber > 0; a single body gets no part suffix.
            if (pendingEmails.Count > 1 || emailPartNumber > 0)
            {
                emailPartNumber += 1;
                subject = subject + LocalizedStrings.Space() + LocalizedStrings.EmailPart() + LocalizedStrings.Space() + emailPartNumber.ToString(CultureInfo.InvariantCulture);
            }
            task.Subject = subject;
            // An empty queue, or a null first entry, shows nothing.
            if (pendingEmails.Count == 0 || pendingEmails[0] == null)
            {
                return;
            }
            task.Body = pendingEmails[0];
            try
            {
                task.Show();
            }
            catch (InvalidOperationException)
            {
            }
            finally
            {
                // The body is dequeued even when Show throws InvalidOperationException, so a
                // failed part is not retried.
                pendingEmails.RemoveAt(0);
            }
        }

        private void BuildHistoryEmail(out string subject, out string body)
        {
            subject = LocalizedStrings.AppName() + StringTable.Get(909582986) + AppSettings.GetCurrentUser().Name;
            body = GetHistorySource().BuildSummary();
        }
        /// <summary>
        /// The portfolio may come back as several bodies; a date line is put in front of the first
        /// one, or becomes the only body when there are none.
        /// </summary>
        private void BuildPortfolioEmail(out string subject, out List<string> body)
        {
            subject = LocalizedStrings.AppName() + StringTable.Get(909582986) + AppSettings.GetCurrentUser().Name;
            // Date line format and surrounding text come from StringTable, with the current time
            // formatted through Palette.currentNumberFormat.
            string dateLine = LocalizedStrings.EmailDate() + StringTable.Get(909586735) + System.DateTime.Now.ToString(StringTable.Get(909583487), Palette.currentNumberFormat) + StringTable.Get(909587376);
            body = GetAccountStocksSource().BuildQuoteRequests();
            if (body.Count > 0)
            {
                body[0] = dateLine + body[0];
            }
            else
            {
                body.Add(dateLine);
            }
        }
        private void BuildLeaderBoardEmail(out string subject, out string body)
        {
            // Unlike the other builders, the leaderboard subject uses the tab header instead of
            // the user name.
            subject = LocalizedStrings.AppName() + StringTable.Get(909582986) + LocalizedStrings.LeaderBoardHeader();
            body = LocalizedStrings.EmailDate() + StringTable.Get(909586735) + System.DateTime.Now.ToString(StringTable.Get(909583487), Palette.currentNumberFormat) + StringTable.Get(909587376);
            body += GetLeaderBoardSource().ToLeaderBoardText();
        }

        /// <summary>
        /// Shows the trial box and blocks the page: hit testing off and the app bar hidden until
        /// OnPageEntered turns them back on.
        /// </summary>
        private void trialBoxPopup(bool isStart)
        {
            TrialBox trialBox = new TrialBox(isStart);
            trialBox.Show();
            IsHitTestVisible = false;
            ApplicationBar.IsMenuEnabled = false;
            ApplicationBar.IsVisible = false;
        }

        /// <summary>
        /// Re-enables the page after a possible trial prompt and starts loading: a New navigation
        /// begins with FetchAvailable, other returns reload account data for tabs 0 and 1 when
        /// flagged.
        /// </summary>
        public void OnPageEntered(NavigationMode mode)
        {
            IsHitTestVisible = true;
            ApplicationBar.IsMenuEnabled = true;
            ApplicationBar.IsVisible = true;
            // With no network only a message is shown and nothing is fetched, and the account flag
            // stays set.
            if (!NetworkInterface.GetIsNetworkAvailable())
            {
                MessageBox.Show(LocalizedStrings.NoNetwork());
            }
            else if (mode == NavigationMode.New)
            {
                StockServiceProxy.GetInstance().FetchAvailable(new PriceCallback(this.HandleAvailable));
            }
            else if (mainPivot.SelectedIndex < 2 && GetNeedsAccountData())
            {
                StockServiceProxy.GetInstance().FetchStocks(AppSettings.GetCurrentUser().Name, new StockListTotalCallback(GetAccountStocksSource().ShowStocksOnPage));
                SetNeedsAccountData(false);
            }
            AppUtilities.HideBusyIndicator();
        }

        /// <summary>
        /// Callback of FetchAvailable; a negative value is ignored, otherwise it is stored as the
        /// refresh interval before login handling.
        /// </summary>
        public void HandleAvailable(double available)
        {
            if (available < 0) return;
            AppSettings.SetRefreshInterval(available);
            // With stored credentials, the server checks them only if this page is the current
            // frame content; otherwise stocks load directly for tabs 0 and 1.
            if (!(string.IsNullOrEmpty(AppSettings.GetCurrentUser().Name)) && !string.IsNullOrEmpty(AppSettings.GetCurrentUser().PasswordMD5Core))
            {
                if (this == (Application.Current as App).GetRootFrame().Content as PhoneApplicationPage)
                {
                    StockServiceProxy.GetInstance().CheckUser(AppSettings.GetCurrentUser().Name, AppSettings.GetCurrentUser().PasswordMD5Core, new UserSavedCallback(this.HandleLoginResult));
                    return;
                }

                AppUtilities.HideBusyIndicator();

                if (mainPivot.SelectedIndex < 2)
                {
                    StockServiceProxy.GetInstance().FetchStocks(AppSettings.GetCurrentUser().Name, new StockListTotalCallback(GetAccountStocksSource().ShowStocksOnPage));
                    SetNeedsAccountData(false);
                }
            }
            else
            {
                AppUtilities.HideBusyIndicator();
                SetLoginPending(true);
                this.NavigationService.Navigate(new Uri(StringTable.Get(909585867), UriKind.Relative));
            }
        }

        /// <summary>
        /// Callback of CheckUser; a null user is ignored, and an empty password hash in the reply
        /// counts as a rejected login.
        /// </summary>
        public void HandleLoginResult(TinyUser user)
        {
            if (user == null) return;

            if (string.IsNullOrEmpty(user.PasswordMD5Core))
            {
                // A rejected login clears the stored name and hash, drops the name from the title
                // and sends the user back to the login page.
                AppSettings.GetCurrentUser().Name = string.Empty;
                AppSettings.GetCurrentUser().PasswordMD5Core = string.Empty;
                mainPivot.Title = LocalizedStrings.AppName() + StringTable.Get(909582986) + LocalizedStrings.Player() + LocalizedStrings.Colon();
                SetLoginPending(true);
                this.NavigationService.Navigate(new Uri(StringTable.Get(909585867), UriKind.Relative));
            }
            else
            {
                // An accepted login is saved, and account stocks load if the portfolio or search
                // tab is showing.
                MainPage.SaveCurrentUser();
                if (mainPivot.SelectedIndex < 2)
                {
                    StockServiceProxy.GetInstance().FetchStocks(AppSettings.GetCurrentUser().Name, new StockListTotalCallback(GetAccountStocksSource().ShowStocksOnPage));
                    SetNeedsAccountData(false);
                }
            }
        }

        private void ServerInfo(object sender, System.Windows.Input.GestureEventArgs e)
        {
            this.NavigationService.Navigate(new Uri("/PasswordRecovery.xaml", UriKind.Relative));
        }

        private void MessageOut(string message)
        {
            MessageBox.Show(message);
        }

        private sealed partial class UriDispatchState
        {
            /// <summary>
            /// Carries the channel URI event args from OnChannelUriUpdated to the work posted on
            /// the UI dispatcher.
            /// </summary>
            public NotificationChannelUriEventArgs args;
        }
    }
}
