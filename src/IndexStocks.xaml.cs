/*
 * Shows one symbol (a stock, an index or a currency) on a pivot page of up to three tabs: a chart
 * with period controls, a details view of quote fields, and, for indices, a list of member stocks.
 * OnNavigatedTo reads the symbol from the query string and takes the current stock from the Watch
 * or Buy selection. For an index whose members are not yet known it asks StockServiceProxy for
 * them, and OnIndexSymbolsLoaded then sets up headers and removes tabs that do not apply. Each tab
 * change goes through StocksInfo_SelectionChanged, which starts the chart, quote or member-price
 * load for that tab; three needs-flags let each load start only once per page instance. The chart
 * period is kept in AppSettings and shared by the app bar buttons, the menu items and the chart
 * tap, and every change starts a new WebClient download that replaces the one before it.
 */
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Navigation;
using TheStockGame.TheStockGameServiceReference;
using TheStockGame.Utilities;
using TheStockGameServices.Utilities;

namespace TheStockGame
{
    public sealed class IndexStocks : PhoneApplicationPage
    {
        #region Fields

        /// <summary>
        /// Culture passed to the resource lookup that builds the header for symbols with the
        /// special suffix. Nothing in this class assigns it, and ResourceManager treats a null
        /// culture as the current UI culture.
        /// </summary>
        private static CultureInfo resourceCulture;
        /// <summary>
        /// Set by every constructor call, so GetInstance returns the page built most recently, or
        /// null before any page exists.
        /// </summary>
        private static IndexStocks instance;
        /// <summary>
        /// Filled from the navigation query string. It is used in the chart URL, the quote request
        /// and the choice of saved pivot setting. A leading '^' marks an index everywhere in this
        /// class.
        /// </summary>
        private string _symbol;
        /// <summary>
        /// Member symbols of the shown index. An empty list marks a non-index. The field is kept
        /// across navigations to the same instance, so a return visit skips the member fetch.
        /// </summary>
        private List<string> _componentSymbols;
        /// <summary>
        /// The chart-period buttons. They are replaced each time BuildApplicationBar runs.
        /// LoadChartImage enables or disables them to match the range bounds.
        /// </summary>
        private ApplicationBarIconButton previousRangeButton;
        private ApplicationBarIconButton nextRangeButton;
        /// <summary>
        /// Chart margin as laid out in XAML. It is captured once in the constructor so portrait
        /// layout can restore it after landscape layout has replaced it.
        /// </summary>
        private Thickness _originalChartMargin;
        /// <summary>
        /// The chart download that is current. Its instance also travels as the request's user
        /// state, so the completion handler can drop replies from older, cancelled clients.
        /// </summary>
        private System.Net.WebClient chartClient;
        /// <summary>
        /// Private copy of the selected stock. It is made on the first navigation only, so later
        /// changes to the shared Watch or Buy selection do not affect this page.
        /// </summary>
        private Stock _stock;
        /// <summary>
        /// The member list's ItemsSource. Member prices are delivered into it through
        /// SetIndicesDetailed.
        /// </summary>
        private IndicesCollection currentIndices;

        /// <summary>
        /// Named XAML elements. InitializeComponent looks each one up and assigns it here.
        /// </summary>
        internal Grid RootGrid;
        internal Pivot ViewPivot;
        internal TextBlock PeriodLabel;
        internal TextBlock HeaderText;
        internal Image ChartImage;
        internal TextBlock ChartStatus;
        internal TextBlock IndexNameText;
        internal TextBlock PriceLabel;
        internal TextBlock PriceText;
        internal TextBlock ChangeLabel;
        internal TextBlock ConvertedPriceText;
        internal TextBlock OpenLabel;
        internal TextBlock ChangeText;
        internal TextBlock PreviousCloseLabel;
        internal TextBlock PercentChangeText;
        internal TextBlock DayLowLabel;
        internal TextBlock OpenText;
        internal TextBlock DayHighLabel;
        internal TextBlock PreviousCloseText;
        internal TextBlock AverageVolumeLabel;
        internal TextBlock AverageVolumeText;
        internal TextBlock YearLowLabel;
        internal TextBlock DayLowText;
        internal TextBlock YearHighLabel;
        internal TextBlock DayHighText;
        internal TextBlock MarketLabel;
        internal TextBlock YearLowText;
        internal TextBlock MarketText;
        internal TextBlock YearHighText;
        internal TextBlock TitleText;
        internal TextBlock RangeLabelOne;
        internal TextBlock RangeLabelTwo;
        internal TextBlock RangeLabelThree;
        internal TextBlock RangeLabelFour;
        internal ListBox StockList;

        /// <summary>
        /// Set on the first InitializeComponent call so later calls do nothing.
        /// </summary>
        private bool _contentLoaded;
        /// <summary>
        /// Each flag starts true and is cleared once its load has been started, so switching back
        /// to a tab does not start that load again. Nothing in this class sets a flag back to true.
        /// </summary>
        private bool needsIndexData = true;
        private bool needsChartData = true;
        private bool needsStockData = true;

        #endregion

        #region Constructor

        /// <summary>
        /// Order matters here. InitializeComponent must run before any named element is touched,
        /// and BuildApplicationBar creates the range buttons that LoadChartImage later enables. The
        /// margin is saved before any landscape layout can overwrite it.
        /// </summary>
        public IndexStocks()
        {
            instance = this;
            this.InitializeComponent();
            this.BuildApplicationBar();
            // Saves the XAML margin now; ApplyOrientation restores it whenever the device returns
            // to portrait.
            SetImageMargin(ChartImage.Margin);
            ViewPivot.SelectionChanged += new SelectionChangedEventHandler(StocksInfo_SelectionChanged);
            // The 'as' cast gives null if the list's ItemsSource is not an IndicesCollection.
            // RefreshIndexStocks calls a method on whatever this holds.
            currentIndices = StockList.ItemsSource as IndicesCollection;

            #region Static Text

            // Column headers for the member list. RefreshIndexStocks later replaces the second
            // header with a currency symbol.
            RangeLabelOne.Text = LocalizedStrings.IndexRange();
            RangeLabelTwo.Text = LocalizedStrings.LastPrice();
            RangeLabelThree.Text = StringTable.Get(909584303);
            RangeLabelFour.Text = LocalizedStrings.RangeTitle();

            // All four headers and the title share one accent brush, chosen by the phone's light
            // or dark theme.
            Brush labelBrush = AppUtilities.GetColorTheme() == ColorTheme.Dark ? Palette.tealAccentBrush : Palette.blueAccentBrush;
            RangeLabelOne.Foreground = labelBrush;
            RangeLabelTwo.Foreground = labelBrush;
            RangeLabelThree.Foreground = labelBrush;
            RangeLabelFour.Foreground = labelBrush;
            TitleText.Foreground = labelBrush;

            // Each caption is a localized word plus a suffix from StringTable; most captions use
            // the same suffix entry.
            PriceLabel.Text = LocalizedStrings.Price() + StringTable.Get(909583957);
            ChangeLabel.Text = LocalizedStrings.ConvertedPrice() + LocalizedStrings.Space() + StringTable.Get(909583938);
            OpenLabel.Text = LocalizedStrings.Open() + StringTable.Get(909583957);
            PreviousCloseLabel.Text = LocalizedStrings.PreviousClose() + StringTable.Get(909583957);
            DayLowLabel.Text = LocalizedStrings.DayLow() + StringTable.Get(909583957);
            DayHighLabel.Text = LocalizedStrings.DayHigh() + StringTable.Get(909583957);
            AverageVolumeLabel.Text = LocalizedStrings.AverageVolume() + StringTable.Get(909583957);
            YearLowLabel.Text = LocalizedStrings.YearLow() + StringTable.Get(909583957);
            YearHighLabel.Text = LocalizedStrings.YearHigh() + StringTable.Get(909583957);
            MarketLabel.Text = LocalizedStrings.Market() + StringTable.Get(909583957);
            // MarketText is filled with fixed caption text here and is coloured like the other
            // captions in OnIndexDataLoaded.
            MarketText.Text = LocalizedStrings.Exchange() + StringTable.Get(909583957);
            #endregion
        }
        #endregion

        #region Properties
        /// <summary>
        /// Returns the most recently constructed page, or null if none has been built yet.
        /// </summary>
        public static IndexStocks GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// Three pivot positions are remembered separately: one for currencies, one for ordinary
        /// stocks and one for indices. The currency test comes first, so a currency symbol is never
        /// classified by its first character. Otherwise a symbol such as "^ABC" reads the index
        /// setting and one without '^' reads the stock setting.
        /// </summary>
        public int GetSelectedPivot()
        {
            int index = AppSettings.GetIndexPivot();
            if (NumberParser.IsCurrency(GetStockSymbol()))
            {
                index = AppSettings.GetCurrencyPivot();
            }
            else if (GetStockSymbol()[0] != '^') //If not an index
            {
                index = AppSettings.GetStockPivot();
            }
            return index;
        }

        /// <summary>
        /// Writes to the same one of three settings that GetSelectedPivot reads, using the same
        /// order of tests, so a saved tab is restored only for symbols of the same kind.
        /// </summary>
        public void SetSelectedPivot(int value)
        {
            if (NumberParser.IsCurrency(GetStockSymbol()))
            {
                AppSettings.SetCurrencyPivot(value);
                return;
            }
            if (GetStockSymbol()[0] != '^') //If not an index
            {
                AppSettings.SetStockPivot(value);
                return;
            }
            AppSettings.SetIndexPivot(value);
        }

        public string GetStockSymbol()
        {
            return _symbol;
        }
        public void SetStockSymbol(string value)
        {
            _symbol = value;
        }
        public List<string> GetComponentSymbols()
        {
            return _componentSymbols;
        }
        public void SetComponentSymbols(List<string> value)
        {
            _componentSymbols = value;
        }
        public ApplicationBarIconButton GetPreviousRangeButton()
        {
            return previousRangeButton;
        }
        public void SetPreviousRangeButton(ApplicationBarIconButton value)
        {
            previousRangeButton = value;
        }
        public ApplicationBarIconButton GetNextRangeButton()
        {
            return nextRangeButton;
        }
        public void SetNextRangeButton(ApplicationBarIconButton value)
        {
            nextRangeButton = value;
        }
        public Thickness GetImageMargin()
        {
            return _originalChartMargin;
        }
        public void SetImageMargin(Thickness value)
        {
            _originalChartMargin = value;
        }
        public Stock GetCurrentStock()
        {
            return _stock;
        }
        public void SetCurrentStock(Stock value)
        {
            _stock = value;
        }
        public bool GetNeedsIndexData()
        {
            return needsIndexData;
        }
        public void SetNeedsIndexData(bool value)
        {
            needsIndexData = value;
        }
        public bool GetNeedsChartData()
        {
            return needsChartData;
        }
        public void SetNeedsChartData(bool value)
        {
            needsChartData = value;
        }
        public bool GetNeedsStockData()
        {
            return needsStockData;
        }
        public void SetNeedsStockData(bool value)
        {
            needsStockData = value;
        }
        /// <summary>
        /// May return null when the list's ItemsSource was not an IndicesCollection at
        /// construction.
        /// </summary>
        public IndicesCollection GetIndexCollection()
        {
            return currentIndices;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Sets up the page on every arrival. The current stock and the member list are fetched
        /// only when they are missing, so returning to an existing instance reuses them.
        /// </summary>
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            // Adds the progress bar to the root grid, passing the offset -510.
            AppUtilities.AddProgressBar(RootGrid, -510);

            // The chart tab may rotate; the other tabs stay portrait. This runs again in
            // OnIndexSymbolsLoaded after the saved tab is restored.
            if (ViewPivot.SelectedIndex == 0)
            {
                SupportedOrientations = SupportedPageOrientation.PortraitOrLandscape;
            }
            else
            {
                SupportedOrientations = SupportedPageOrientation.Portrait;
            }
            // TryGetValue writes its out value straight into the symbol field.
            NavigationContext.QueryString.TryGetValue(StringTable.Get(909587944), out _symbol);
            string isFromFindCompanies = string.Empty;
            // When this flag matches the StringTable value, the stock comes from Watch's
            // selection; any other value, or no flag at all, uses Buy's selection.
            NavigationContext.QueryString.TryGetValue(StringTable.Get(909583944), out isFromFindCompanies);
            // Only the first navigation builds the stock. It is a new Stock with four fields
            // copied in, so later assignments to the shared selection's fields (as GoToBuyPage
            // makes) do not change it.
            if (GetCurrentStock() == null)
            {
                if (isFromFindCompanies == StringTable.Get(909583377))
                {
                    Stock tmp = new Stock();
                    tmp.Price = Watch.GetSelectedStock().Price;
                    tmp.Symbol = Watch.GetSelectedStock().Symbol;
                    tmp.Name = Watch.GetSelectedStock().Name;
                    tmp.Market = Watch.GetSelectedStock().Market;
                    SetCurrentStock(tmp);
                }
                else
                {
                    Stock tmp = new Stock();
                    tmp.Price = Buy.GetSelectedStock().Price;
                    tmp.Symbol = Buy.GetSelectedStock().Symbol;
                    tmp.Name = Buy.GetSelectedStock().Name;
                    tmp.Market = Buy.GetSelectedStock().Market;
                    SetCurrentStock(tmp);
                }

            }

            this.TitleText.Text = GetCurrentStock().Name;

            // There are three paths. For an index with members already cached, null is passed so
            // the cached list is kept. For a non-index, an empty list is passed so the members tab
            // is removed. For an index without a cache, a service fetch is made, and
            // OnIndexSymbolsLoaded runs later as its callback.
            SymbolKind kind = NumberParser.GetSymbolKind(GetCurrentStock().Symbol);
            if (kind == SymbolKind.Index && GetComponentSymbols() != null)
            {
                OnIndexSymbolsLoaded(null);
                return;
            }
            if (kind != SymbolKind.Index)
            {
                OnIndexSymbolsLoaded(new List<string>());
                return;
            }

            StockServiceProxy.GetInstance().FetchStocksForIndex(GetCurrentStock().Symbol, new SymbolListCallback(OnIndexSymbolsLoaded));
        }
        /// <summary>
        /// When this page is left through a back navigation, the account stocks source in GamePages
        /// is asked to refresh.
        /// </summary>
        protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
            if (e.NavigationMode == NavigationMode.Back)
                GamePages.Instance().GetAccountStocksSource().Refresh();

        }
        /// <summary>
        /// Finishes page setup once the member symbols are known. It is called directly or as the
        /// service callback; a null argument keeps the list already stored.
        /// </summary>
        private void OnIndexSymbolsLoaded(List<string> symbols)
        {
            if (symbols != null)
            {
                SetComponentSymbols(symbols);
            }
            // Symbols with this suffix get a header from the resource manager, keyed by the symbol
            // itself. All other symbols show "Name - Symbol - Market" built from the current
            // stock.
            if (GetStockSymbol().EndsWith(StringTable.Get(909583992)))
            {
                HeaderText.Text = LocalizedStrings.GetResourceManager().GetString(GetCurrentStock().Symbol, resourceCulture) + LocalizedStrings.Space() + GetCurrentStock().Symbol + StringTable.Get(909583969);
            }
            else
            {
                HeaderText.Text = GetCurrentStock().Name + LocalizedStrings.Dash() + LocalizedStrings.Space()
                    + GetCurrentStock().Symbol + LocalizedStrings.Dash() + LocalizedStrings.Space() + GetCurrentStock().Market;
            }
            ChartStatus.Text = LocalizedStrings.ChartHint();
            // Restores the tab saved for this kind of symbol before any tabs are removed.
            ViewPivot.SelectedIndex = GetSelectedPivot();
            if (ViewPivot.SelectedIndex == 0)
            {
                SupportedOrientations = SupportedPageOrientation.PortraitOrLandscape;
            }
            else
            {
                SupportedOrientations = SupportedPageOrientation.Portrait;
            }

            // The pivot title combines the app name with the current player's name.
            string pivotTitle = LocalizedStrings.AppName() + LocalizedStrings.Dash() + LocalizedStrings.Space() + LocalizedStrings.Player() + LocalizedStrings.Colon() + LocalizedStrings.Space() + AppSettings.GetCurrentUser().Name;
            ViewPivot.Title = pivotTitle;

            ItemCollection items = ViewPivot.Items;
            PivotItem overviewItem = items[0] as PivotItem;
            overviewItem.Header = LocalizedStrings.OverviewTitle();
            PivotItem detailsItem = null;
            PivotItem componentsItem = null;
            // The Count checks let this run again on a return visit, when tabs removed on an
            // earlier visit are already gone.
            if (items.Count > 1)
            {
                detailsItem = items[1] as PivotItem;
                detailsItem.Header = LocalizedStrings.DetailsTitle();
            }
            if (items.Count > 2)
            {
                componentsItem = items[2] as PivotItem; componentsItem.Header = LocalizedStrings.ComponentsTitle();
            }

            // The members tab is dropped for non-indices and for indices with no members. After
            // the removals the members tab, when present, is always at position 2, which
            // StocksInfo_SelectionChanged depends on.
            if (GetStockSymbol()[0] != '^' || GetComponentSymbols().Count == 0)
            {
                if (componentsItem != null)
                {
                    items.Remove(componentsItem);
                }
            }

            //No details for currencies
            if (NumberParser.IsCurrency(GetStockSymbol()) && detailsItem != null)
            {
                items.Remove(detailsItem);
            }
            // Null arguments make the handler load the current tab's content without saving the
            // tab as a user choice.
            StocksInfo_SelectionChanged(null, null);
        }
        /// <summary>
        /// Collapses the chart and locks portrait as the page is left. The event is not cancelled,
        /// so the back navigation still happens.
        /// </summary>
        protected override void OnBackKeyPress(CancelEventArgs e)
        {
            ChartImage.Visibility = Visibility.Collapsed;
            SupportedOrientations = SupportedPageOrientation.Portrait;
        }

        /// <summary>
        /// Starts loading the chart image for the selected period.
        /// </summary>
        void LoadChartImage()
        {
            // Marks the busy indicator, updates the range buttons, then starts an asynchronous
            // download of the chart image. The image appears later, in
            // webClient_OpenReadCompleted.
            try
            {
                AppUtilities.ShowBusyIndicator();
                // The next button is off at MaxTime and the previous button is off at OneDay,
                // matching the bounds that the click handlers enforce.
                nextRangeButton.IsEnabled = AppSettings.GetChartRange() != ChartRange.MaxTime;
                previousRangeButton.IsEnabled = AppSettings.GetChartRange() != ChartRange.OneDay;

                string periodName;
                string rangeQuery = GetRequestString(AppSettings.GetChartRange(), out periodName);
                // The chart URL is a base address from StringTable, then the range fragment from
                // GetRequestString, then the symbol.
                string chartUrl = StringTable.Get(909583980) + rangeQuery + GetStockSymbol();
                System.Net.WebClient imageClient = new System.Net.WebClient();
                // Cancels the earlier download before the new client becomes current. The
                // cancelled request still completes, but its user state no longer matches, so its
                // result is discarded.
                if (chartClient != null)
                {
                    chartClient.CancelAsync();
                }
                chartClient = imageClient;
                imageClient.OpenReadCompleted += new System.Net.OpenReadCompletedEventHandler(webClient_OpenReadCompleted);
                // The client is passed as user state so the completion handler can tell which
                // request finished.
                imageClient.OpenReadAsync(new Uri(chartUrl), imageClient);
                PeriodLabel.Text = periodName;
            }
            catch (NotSupportedException)
            {
            }
            catch (Exception ex)
            {
                AppUtilities.ShowErrorReport(ex);
                throw;
            }
            // Runs after either a successful start or an ignored NotSupportedException; other
            // exceptions are reported and rethrown before reaching this point.
            SetNeedsChartData(false);
        }

        /// <summary>
        /// Completes the retrieving image chart data.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Net.OpenReadCompletedEventArgs"/> instance containing the event data.</param>
        void webClient_OpenReadCompleted(object sender, System.Net.OpenReadCompletedEventArgs e)
        {
            // Ignores replies from any client except the current one, including cancelled ones, so
            // an older period's image never replaces a newer one.
            if (e.UserState != chartClient)
            {
                return;
            }
            AppUtilities.HideBusyIndicator();
            if (e.Error == null && !e.Cancelled)
            {
                var bi = new BitmapImage();
                // The stream is disposed once SetSource has read it into the bitmap.
                bi.SetSource(e.Result);
                e.Result.Dispose();
                ChartImage.Source = bi;
                // Sizes the new image for the orientation the page has now.
                ApplyOrientation(Orientation);
                ChartStatus.Text = LocalizedStrings.ChartHint();
            }
            else
            {
                // Covers both errors and cancellation: the old image is cleared and the
                // not-available hint is shown.
                ChartImage.Source = null;
                ChartStatus.Text = LocalizedStrings.ChartNotAvailable();
            }
        }

        #region BuildMenu
        /// <summary>
        /// Builds the application bar.
        /// </summary>
        private void BuildApplicationBar()
        {
            // Set the page's ApplicationBar to a new instance of ApplicationBar.
            ApplicationBar = new ApplicationBar();

            // A new bar is built on each call, with new buttons and menu items. It is rebuilt
            // whenever the chart tab is selected, because the other tabs set ApplicationBar to
            // null.
            ApplicationBar.IsMenuEnabled = true;
            ApplicationBar.IsVisible = true;
            ApplicationBar.Opacity = 1d;
            ApplicationBar.Buttons.Clear();

            #region PreviousButton
            // The button fields are replaced here, so LoadChartImage always updates the buttons on
            // the bar that is showing.
            SetPreviousRangeButton(new ApplicationBarIconButton(new Uri(StringTable.Get(909583926), UriKind.Relative)));
            GetPreviousRangeButton().Text = LocalizedStrings.PreviousButton();
            GetPreviousRangeButton().Click += new EventHandler(PreviousButtonClick);
            // Add the button to the page's ApplicationBar.
            ApplicationBar.Buttons.Add(GetPreviousRangeButton());
            #endregion

            #region NextButton
            SetNextRangeButton(new ApplicationBarIconButton(new Uri(StringTable.Get(909584088), UriKind.Relative)));
            GetNextRangeButton().Text = LocalizedStrings.NextButton();
            GetNextRangeButton().Click += new EventHandler(NextButtonClick);
            ApplicationBar.Buttons.Add(GetNextRangeButton());
            #endregion

            #region DayMenuItem
            // One menu item per chart range, in the same order as the ChartRange steps used by the
            // previous and next buttons.
            ApplicationBarMenuItem applicationBarDayMenuItem = new ApplicationBarMenuItem(LocalizedStrings.OneDay());
            ApplicationBar.MenuItems.Add(applicationBarDayMenuItem);
            applicationBarDayMenuItem.Click += new EventHandler(OneDayMenuClick);
            #endregion

            #region 5DaysMenuItem
            ApplicationBarMenuItem applicationBar5DayMenuItem = new ApplicationBarMenuItem(LocalizedStrings.FiveDays());
            ApplicationBar.MenuItems.Add(applicationBar5DayMenuItem);
            applicationBar5DayMenuItem.Click += new EventHandler(FiveDaysMenuClick);
            #endregion

            #region 3MonthsMenuItem
            ApplicationBarMenuItem applicationBar3MonthMenuItem = new ApplicationBarMenuItem(LocalizedStrings.ThreeMonths());
            ApplicationBar.MenuItems.Add(applicationBar3MonthMenuItem);
            applicationBar3MonthMenuItem.Click += new EventHandler(ThreeMonthsMenuClick);
            #endregion

            #region 6MonthsMenuItem
            ApplicationBarMenuItem applicationBar6MonthMenuItem = new ApplicationBarMenuItem(LocalizedStrings.SixMonths());
            ApplicationBar.MenuItems.Add(applicationBar6MonthMenuItem);
            applicationBar6MonthMenuItem.Click += new EventHandler(SixMonthsMenuClick);
            #endregion

            #region OneYearMenuItem
            ApplicationBarMenuItem applicationBar1YearMenuItem = new ApplicationBarMenuItem(LocalizedStrings.OneYear());
            ApplicationBar.MenuItems.Add(applicationBar1YearMenuItem);
            applicationBar1YearMenuItem.Click += new EventHandler(OneYearMenuClick);
            #endregion

            #region TwoYearMenuItem
            ApplicationBarMenuItem applicationBar2YearMenuItem = new ApplicationBarMenuItem(LocalizedStrings.TwoYears());
            ApplicationBar.MenuItems.Add(applicationBar2YearMenuItem);
            applicationBar2YearMenuItem.Click += new EventHandler(TwoYearsMenuClick);
            #endregion

            #region FiveYearMenu
            ApplicationBarMenuItem applicationBar5YearMenuItem = new ApplicationBarMenuItem(LocalizedStrings.FiveYears());
            ApplicationBar.MenuItems.Add(applicationBar5YearMenuItem);
            applicationBar5YearMenuItem.Click += new EventHandler(FiveYearsMenuClick);
            #endregion

            #region MaxTimeMenuItem
            ApplicationBarMenuItem applicationBarMaxMenuItem = new ApplicationBarMenuItem(LocalizedStrings.MaxTime());
            ApplicationBar.MenuItems.Add(applicationBarMaxMenuItem);
            applicationBarMaxMenuItem.Click += new EventHandler(MaxTimeMenuClick);
            #endregion

            #region  SettingsMenuItem
            // The last menu item opens the settings page.
            ApplicationBarMenuItem settingsMenuItem = new ApplicationBarMenuItem(LocalizedStrings.Settings());
            ApplicationBar.MenuItems.Add(settingsMenuItem);
            settingsMenuItem.Click += new EventHandler(SettingsMenuClick);
            #endregion


        }
        #endregion

        #region ClickHandlers
        public void SettingsMenuClick(object sender, EventArgs e)
        {
            // Navigate to the page
            NavigationService.Navigate(new Uri(StringTable.Get(909583704), UriKind.Relative));
        }
        /// <summary>
        /// Steps the saved range one enum value down, staying at OneDay. This relies on consecutive
        /// underlying values in ChartRange: from a range with value 4 it moves to 3. The chart
        /// reloads even when the range did not change.
        /// </summary>
        private void PreviousButtonClick(object sender, EventArgs e)
        {
            if (AppSettings.GetChartRange() != ChartRange.OneDay)
            {
                int newSelection = (int)AppSettings.GetChartRange();
                newSelection--;
                AppSettings.SetChartRange((ChartRange)newSelection);
            }

            LoadChartImage();
        }
        /// <summary>
        /// Steps the saved range one enum value up and stops at MaxTime. The chart then reloads.
        /// </summary>
        private void NextButtonClick(object sender, EventArgs e)
        {
            if (AppSettings.GetChartRange() != ChartRange.MaxTime)
            {
                int newSelection = (int)AppSettings.GetChartRange();
                newSelection++;
                AppSettings.SetChartRange((ChartRange)newSelection);
            }
            LoadChartImage();
        }
        /// <summary>
        /// Each menu handler saves a fixed range and reloads the chart. The saved range applies to
        /// every page that reads AppSettings.
        /// </summary>
        private void OneDayMenuClick(object sender, EventArgs e)
        {
            AppSettings.SetChartRange(ChartRange.OneDay);
            LoadChartImage();
        }
        private void FiveDaysMenuClick(object sender, EventArgs e)
        {
            AppSettings.SetChartRange(ChartRange.FiveDays);
            LoadChartImage();
        }
        private void ThreeMonthsMenuClick(object sender, EventArgs e)
        {
            AppSettings.SetChartRange(ChartRange.ThreeMonth);
            LoadChartImage();
        }
        private void SixMonthsMenuClick(object sender, EventArgs e)
        {
            AppSettings.SetChartRange(ChartRange.SixMonth);
            LoadChartImage();
        }
        private void OneYearMenuClick(object sender, EventArgs e)
        {
            AppSettings.SetChartRange(ChartRange.OneYear);
            LoadChartImage();
        }
        private void TwoYearsMenuClick(object sender, EventArgs e)
        {
            AppSettings.SetChartRange(ChartRange.TwoYears);
            LoadChartImage();
        }
        private void FiveYearsMenuClick(object sender, EventArgs e)
        {
            AppSettings.SetChartRange(ChartRange.FiveYears);
            LoadChartImage();
        }
        private void MaxTimeMenuClick(object sender, EventArgs e)
        {
            AppSettings.SetChartRange(ChartRange.MaxTime);
            LoadChartImage();
        }
        #endregion

        #region GetRequestString
        /// <summary>
        /// Maps a range to the URL fragment for the chart request and to the period label shown
        /// under the chart. A value not listed leaves both as empty strings.
        /// </summary>
        private static string GetRequestString(ChartRange range, out string menuName)
        {
            string request = string.Empty;
            menuName = string.Empty;
            switch (range)
            {
                case ChartRange.OneDay:
                    request = StringTable.Get(909584098);
                    menuName = LocalizedStrings.OneDay();
                    break;
                case ChartRange.FiveDays:
                    request = StringTable.Get(909584105);
                    menuName = LocalizedStrings.FiveDays();
                    break;
                case ChartRange.ThreeMonth:
                    request = StringTable.Get(909584020);
                    menuName = LocalizedStrings.ThreeMonths();
                    break;
                case ChartRange.SixMonth:
                    request = StringTable.Get(909584000);
                    menuName = LocalizedStrings.SixMonths();
                    break;
                case ChartRange.OneYear:
                    request = StringTable.Get(909584012);
                    menuName = LocalizedStrings.OneYear();
                    break;
                case ChartRange.TwoYears:
                    request = StringTable.Get(909584056);
                    menuName = LocalizedStrings.TwoYears();
                    break;
                case ChartRange.FiveYears:
                    request = StringTable.Get(909584036);
                    menuName = LocalizedStrings.FiveYears();
                    break;
                case ChartRange.MaxTime:
                    request = StringTable.Get(909584720);
                    menuName = LocalizedStrings.MaxTime();
                    break;

            }
            return request;
        }
        #endregion

        /// <summary>
        /// Called when the user switches to landscape or portrait mode. Resizes the chart and shows or hides the Application Bar accordingly.
        /// </summary>
        /// <param name="e">The <see cref="OrientationChangedEventArgs"/> instance containing the event data. Supports new Orientation values.</param>
        protected override void OnOrientationChanged(OrientationChangedEventArgs e)
        {
            // The override is called by the framework; e.Orientation is used only when arguments
            // are present.
            base.OnOrientationChanged(e);
            if (e != null)
                ApplyOrientation(e.Orientation);
        }
        /// <summary>
        /// Does nothing when the app bar is null, which is the case on the portrait-only tabs.
        /// </summary>
        private void ApplyOrientation(PageOrientation orientation)
        {
            if (ApplicationBar == null)
            {
                return;
            }
            //Portrait
            if (orientation == PageOrientation.PortraitUp || orientation == PageOrientation.Portrait || orientation == PageOrientation.PortraitDown)
            {
                ApplicationBar.IsVisible = true;
                ChartImage.Height = 281d;
                ChartImage.Width = 480d;
                ChartImage.Margin = GetImageMargin();
                return;
            }
            //Landscape
            if (orientation == PageOrientation.LandscapeLeft || orientation == PageOrientation.Landscape || orientation == PageOrientation.LandscapeRight)
            {
                ApplicationBar.IsVisible = false;
                ChartImage.Height = 480d;
                ChartImage.Width = 730d;
                ChartImage.Margin = new Thickness(0, -146, 0, 0);
                return;
            }
            // Any other orientation value, such as None, throws.
            throw new InvalidPageException(StringTable.Get(909584732));
        }
        #region Landscape pictures + ChartTapped
        /// <summary>
        /// Tapping the chart moves to the next range and wraps from MaxTime back to OneDay, so
        /// repeated taps cycle through every range.
        /// </summary>
        private void ChartImageTap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            if (AppSettings.GetChartRange() != ChartRange.MaxTime)
            {
                int newSelection = (int)AppSettings.GetChartRange();
                newSelection++;
                AppSettings.SetChartRange((ChartRange)newSelection);
            }
            else
            {
                AppSettings.SetChartRange(ChartRange.OneDay);
            }
            LoadChartImage();
        }
        #endregion

        /// <summary>
        /// Runs for user swipes and for the direct call from OnIndexSymbolsLoaded. The tab
        /// positions assume the layout left after tab removal: chart at 0, details at 1, members at
        /// 2.
        /// </summary>
        void StocksInfo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Remember the tab only when the user actually switched away from another one
            if (e != null && e.RemovedItems != null && e.RemovedItems.Count > 0 && e.RemovedItems[0] != null)
            {
                // Programmatic calls with null arguments skip this, so they never overwrite the
                // saved tab.
                SetSelectedPivot(ViewPivot.SelectedIndex);
            }
            if (ViewPivot.SelectedIndex == 0)
            {
                // The chart tab is the only one with an app bar and the only one that may rotate.
                // Its image loads only while the chart flag is still set.
                BuildApplicationBar();
                SupportedOrientations = SupportedPageOrientation.PortraitOrLandscape;
                if (GetNeedsChartData())
                {
                    LoadChartImage();
                    SetNeedsChartData(false);
                    return;
                }
            }
            else if (ViewPivot.SelectedIndex == 1)
            {
                // Details and member tabs drop the app bar and lock portrait. ApplyOrientation
                // then returns early because the bar is null.
                ApplicationBar = null;
                SupportedOrientations = SupportedPageOrientation.Portrait;
                RefreshQuotes();
                return;
            }
            else if (ViewPivot.SelectedIndex == 2)
            {
                ApplicationBar = null;
                SupportedOrientations = SupportedPageOrientation.Portrait;
                RefreshIndexStocks();
            }
        }

        /// <summary>
        /// Requests one extended quote for the page's symbol. The flag is cleared at once, so
        /// revisiting the tab before the reply arrives does not send a second request.
        /// </summary>
        void RefreshQuotes()
        {
            if (GetNeedsIndexData())
            {
                List<TinyStock> request = new List<TinyStock>();
                request.Add(new TinyStock() { Symbol = GetStockSymbol() });
                StockServiceProxy.GetInstance().LoadPrices(request, new TinyStockListCallback(OnIndexDataLoaded), typeof(ExtendedIndexData));
                SetNeedsIndexData(false);
            }
        }

        #region Quotes
        /// <summary>
        /// Fills the details tab once the quote arrives. The request list comes back with its
        /// prices filled in. The extended fields come from the loader's extra items, which must be
        /// exactly one ExtendedIndexData; otherwise the method returns and the tab is left
        /// unchanged.
        /// </summary>
        public void OnIndexDataLoaded(List<TinyStock> localRequestList)
        {
            TinyStock localRequest = localRequestList[0];

            List<object> localResponseList = StockServiceProxy.GetInstance().GetQuoteLoader().GetExtraItems();
            if (localResponseList == null || localResponseList.Count != 1)
            {
                return;
            }
            ExtendedIndexData extendedResponse = localResponseList[0] as ExtendedIndexData;
            if (extendedResponse == null)
            {
                return;
            }
            IndexNameText.Text = extendedResponse.Name;

            string currency = CurrencyRegistry.GetCurrencySymbol(localRequest.Symbol);
            // The converted-price row is hidden for indices and for symbols whose currency symbol
            // equals this StringTable entry.
            if (localRequest.Symbol[0] == '^' || currency == StringTable.Get(909586859))
            {
                ChangeLabel.Visibility = System.Windows.Visibility.Collapsed; ConvertedPriceText.Visibility = System.Windows.Visibility.Collapsed;
            }

            // Ordinary stocks get the last-price caption. Indices and currencies instead hide the
            // average-volume row.
            if (localRequest.Symbol[0] != '^' && !NumberParser.IsCurrency(localRequest.Symbol))
            {
                PriceLabel.Text = LocalizedStrings.LastPrice() + StringTable.Get(909583957);
            }
            //Index or currency
            else
            {
                AverageVolumeLabel.Visibility = Visibility.Collapsed;
                AverageVolumeText.Visibility = Visibility.Collapsed;
            }

            // Indices keep this formatting, with a marker string removed. Non-indices are
            // formatted again below using their currency.
            string price = AppUtilities.FormatPriceWithFlag(localRequest.Price, true);
            PriceText.Text = price.Replace(StringTable.Get(909586859), String.Empty);
            if (localRequest.Symbol[0] != '^')
            {
                PriceText.Text = AppUtilities.FormatPriceFull(localRequest.Price, currency, false, StringTable.Get(909586823));
                // When the first currency formatting ends with or contains certain strings, the
                // price is formatted again with a different format string.
                if (PriceText.Text.EndsWith(StringTable.Get(909586828)) || PriceText.Text.Contains(StringTable.Get(909583473)))
                {
                    PriceText.Text = AppUtilities.FormatPriceFull(localRequest.Price, currency, false, StringTable.Get(909586869));
                }
                // Converted price is price times conversion rate; for example, 12.5 at a rate of 2
                // shows 25 formatted.
                double value = localRequest.Price * localRequest.CurrencyConversion;
                ConvertedPriceText.Text = AppUtilities.FormatPriceText(value);
            }
            // The size of the change is formatted without a sign, and a StringTable prefix is
            // added for negative changes. For example, -1.25 is formatted as 1.25 and then
            // prefixed.
            string change = AppUtilities.FormatPriceWithFlag(Math.Abs(localRequest.Change), true);
            ChangeText.Text = change.Replace(StringTable.Get(909586859), String.Empty);
            if (localRequest.Change < 0)
            {
                ChangeText.Text = StringTable.Get(909586787) + ChangeText.Text;
            }

            // Empty fields show the same StringTable entry that serves as the negative prefix.
            PercentChangeText.Text = localRequest.PercentChange != string.Empty ? localRequest.PercentChange : StringTable.Get(909586787);

            OpenText.Text = extendedResponse.Open != string.Empty ? extendedResponse.Open : StringTable.Get(909586787);
            PreviousCloseText.Text = extendedResponse.PreviousClose != string.Empty ? extendedResponse.PreviousClose : StringTable.Get(909586787);
            AverageVolumeText.Text = extendedResponse.AverageDailyVolume != string.Empty ? extendedResponse.AverageDailyVolume : StringTable.Get(909586787);
            DayLowText.Text = extendedResponse.DaysLow != string.Empty ? extendedResponse.DaysLow : StringTable.Get(909586787);
            DayHighText.Text = extendedResponse.DaysHigh != string.Empty ? extendedResponse.DaysHigh : StringTable.Get(909586787);
            YearLowText.Text = extendedResponse.YearLow != string.Empty ? extendedResponse.YearLow : StringTable.Get(909586787);
            YearHighText.Text = extendedResponse.YearHigh != string.Empty ? extendedResponse.YearHigh : StringTable.Get(909586787);

            #region Colors
            Brush downBrush = null; Brush upBrush = null; Brush sameBrush = null;
            if (AppUtilities.GetColorTheme() == ColorTheme.Dark)
            {
                upBrush = Palette.brightGainBrush;
                downBrush = Palette.lossRedBrush;
                sameBrush = Palette.deepBlueBrush;
            }
            else
            {
                upBrush = Palette.gainGreenBrush;
                downBrush = Palette.lossBrush;
                sameBrush = Palette.purpleBrush;
            }
            Brush changeBrush;
            // Changes smaller than 1e-9 in size count as unchanged. For example, 1e-10 gets the
            // neutral brush, and -0.5 gets the down brush.
            if (Math.Abs(localRequest.Change) < 1e-09)
            {
                changeBrush = sameBrush;
            }
            else if (localRequest.Change > 0)
            {
                changeBrush = upBrush;
            }
            else
            {
                changeBrush = downBrush;
            }

            // Every caption and value on the details tab takes the one colour for the day's
            // direction.
            PriceLabel.Foreground = changeBrush; ChangeLabel.Foreground = changeBrush; OpenLabel.Foreground = changeBrush; PreviousCloseLabel.Foreground = changeBrush;
            DayLowLabel.Foreground = changeBrush; DayHighLabel.Foreground = changeBrush; AverageVolumeLabel.Foreground = changeBrush; YearLowLabel.Foreground = changeBrush;
            YearHighLabel.Foreground = changeBrush; MarketLabel.Foreground = changeBrush; MarketText.Foreground = changeBrush;
            IndexNameText.Foreground = changeBrush;
            PriceText.Foreground = changeBrush;
            ConvertedPriceText.Foreground = changeBrush;
            ChangeText.Foreground = changeBrush;
            PercentChangeText.Foreground = changeBrush;
            OpenText.Foreground = changeBrush;
            PreviousCloseText.Foreground = changeBrush;
            AverageVolumeText.Foreground = changeBrush;
            DayLowText.Foreground = changeBrush;
            DayHighText.Foreground = changeBrush;
            YearLowText.Foreground = changeBrush;
            YearHighText.Foreground = changeBrush;
            #endregion
        }
        #endregion

        /// <summary>
        /// Requests extended prices for every member symbol, and the index collection receives them
        /// through SetIndicesDetailed. The flag is cleared right after the request is sent.
        /// </summary>
        void RefreshIndexStocks()
        {
            if (GetNeedsStockData())
            {
                List<TinyStock> request = new List<TinyStock>();
                foreach (string symbol in GetComponentSymbols())
                {
                    request.Add(new TinyStock() { Symbol = symbol });
                }
                if (request.Count > 0)
                {
                    // The price column header becomes the currency symbol of the first member,
                    // replacing the last-price caption set in the constructor.
                    RangeLabelTwo.Text = CurrencyRegistry.GetCurrencySymbol(request[0].Symbol);
                }
                StockServiceProxy.GetInstance().LoadPrices(request, new TinyStockListCallback(GetIndexCollection().SetIndicesDetailed), typeof(ExtendedStockData));
                SetNeedsStockData(false);
            }
        }
        #endregion

        #region Index components
        /// <summary>
        /// The tap position on the page width picks the action for the selected row. With a width
        /// of 480: below 120 opens a buy transaction, 120 to 240 opens a sell only when the row's
        /// sell icon is visible, 240 to 360 opens the buy page, and the rest opens details.
        /// </summary>
        private void Stock4IndexTap(object sender, System.Windows.Input.GestureEventArgs args)
        {
            System.Windows.Point p = args.GetPosition(this); ListBox list = (sender as ListBox); QuoteRow row = (list.SelectedItem as QuoteRow);
            if (row == null)
            {
                return;
            }
            if (p.X < (this.ActualWidth / 4.0))
            {
                // The shared selected stock is built from the row's own quote and conversion rate
                // before the transaction page opens.
                GamePages.SetSelectedStock(new StockItem(row.Index, row.Symbol, row.Quotation, row.GetMarket(), 0, row.GetConversionRate(), row.Quotation, row.GetConversionRate(), false));
                GoToTransactionPage(row, true);
            }
            else if (p.X < (this.ActualWidth / 2.0))
            {
                if (row.IconSellVisible == Visibility.Visible)
                {
                    // A sell uses the holding found in the account for this symbol, not the row's
                    // quote.
                    GamePages.SetSelectedStock(AppUtilities.FindStockInAccount(row.Symbol));
                    GoToTransactionPage(row, false);
                }
            }
            else if (p.X < (((3.0 * this.ActualWidth) / 4.0)))
            {
                GoToBuyPage(row);
            }
            else
            {
                GoToDetailsPage(row);
            }
        }

        /// <summary>
        /// Navigates to the transaction page with a buy or sell query suffix. A row with an empty
        /// Index does not navigate, although the caller has already set the shared selected stock.
        /// </summary>
        private void GoToTransactionPage(QuoteRow row, bool isBuy)
        {
            if (row == null || string.IsNullOrEmpty(row.Index))
            {
                return;
            }

            NavigationService.Navigate(new Uri(StringTable.Get(909583695) + (isBuy ? StringTable.Get(909583724) : StringTable.Get(909583719)), UriKind.Relative));
        }
        /// <summary>
        /// Writes the row's values into Buy's shared selection, which the buy page and a new
        /// IndexStocks page both read.
        /// </summary>
        private void GoToBuyPage(QuoteRow row)
        {
            Buy.GetSelectedStock().Name = row.Index;
            Buy.GetSelectedStock().Symbol = row.Symbol;
            Buy.GetSelectedStock().Market = row.GetMarket();

            NavigationService.Navigate(new Uri(StringTable.Get(909583637), UriKind.Relative));
        }
        /// <summary>
        /// Updates the same shared selection and then navigates to the details URL with the symbol
        /// appended. Rows with an empty symbol are ignored.
        /// </summary>
        private void GoToDetailsPage(QuoteRow row)
        {
            if (row == null || string.IsNullOrEmpty(row.Symbol))
            {
                return;
            }

            Buy.GetSelectedStock().Name = row.Index;
            Buy.GetSelectedStock().Symbol = row.Symbol;
            Buy.GetSelectedStock().Market = row.GetMarket();

            NavigationService.Navigate(new Uri(StringTable.Get(909586504) + Buy.GetSelectedStock().Symbol, UriKind.Relative));
        }
        #endregion

        /// <summary>
        /// Loads the page's XAML once and binds each named element to its field. A later call
        /// returns at once because of the loaded flag. A name not found leaves its field null, and
        /// an element of a different type makes its cast throw.
        /// </summary>
        [DebuggerNonUserCode]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            Application.LoadComponent(this, new Uri(StringTable.Get(909584763), UriKind.Relative));
            RootGrid = (Grid)FindName(StringTable.Get(909586662));
            ViewPivot = (Pivot)FindName(StringTable.Get(909584645));
            PeriodLabel = (TextBlock)FindName(StringTable.Get(909584703));
            HeaderText = (TextBlock)FindName(StringTable.Get(909587266));
            ChartImage = (Image)FindName(StringTable.Get(909584687));
            ChartStatus = (TextBlock)FindName(StringTable.Get(909584860));
            IndexNameText = (TextBlock)FindName(StringTable.Get(909584845));
            PriceLabel = (TextBlock)FindName(StringTable.Get(909589560));
            PriceText = (TextBlock)FindName(StringTable.Get(909584893));
            ChangeLabel = (TextBlock)FindName(StringTable.Get(909584163));
            ConvertedPriceText = (TextBlock)FindName(StringTable.Get(909584256));
            OpenLabel = (TextBlock)FindName(StringTable.Get(909586754));
            ChangeText = (TextBlock)FindName(StringTable.Get(909584790));
            PreviousCloseLabel = (TextBlock)FindName(StringTable.Get(909589822));
            PercentChangeText = (TextBlock)FindName(StringTable.Get(909584772));
            DayLowLabel = (TextBlock)FindName(StringTable.Get(909589163));
            OpenText = (TextBlock)FindName(StringTable.Get(909584827));
            DayHighLabel = (TextBlock)FindName(StringTable.Get(909589897));
            PreviousCloseText = (TextBlock)FindName(StringTable.Get(909584811));
            AverageVolumeLabel = (TextBlock)FindName(StringTable.Get(909587075));
            AverageVolumeText = (TextBlock)FindName(StringTable.Get(909584448));
            YearLowLabel = (TextBlock)FindName(StringTable.Get(909588322));
            DayLowText = (TextBlock)FindName(StringTable.Get(909584482));
            YearHighLabel = (TextBlock)FindName(StringTable.Get(909588339));
            DayHighText = (TextBlock)FindName(StringTable.Get(909584401));
            MarketLabel = (TextBlock)FindName(StringTable.Get(909583216));
            YearLowText = (TextBlock)FindName(StringTable.Get(909584389));
            MarketText = (TextBlock)FindName(StringTable.Get(909583169));
            YearHighText = (TextBlock)FindName(StringTable.Get(909584440));
            TitleText = (TextBlock)FindName(StringTable.Get(909584428));
            RangeLabelOne = (TextBlock)FindName(StringTable.Get(909584600));
            RangeLabelTwo = (TextBlock)FindName(StringTable.Get(909587237));
            RangeLabelThree = (TextBlock)FindName(StringTable.Get(909584588));
            RangeLabelFour = (TextBlock)FindName(StringTable.Get(909584614));
            StockList = (ListBox)FindName(StringTable.Get(909584537));
        }
    }
}
