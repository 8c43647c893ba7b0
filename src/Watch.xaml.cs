/*
 * Drives a price-watch page where the user sets a lower and an upper price limit for one stock or
 * currency. The selected stock lives in a static field shared across page instances. On a fresh
 * navigation, OnNavigatedTo copies that stock from Buy. RefreshWatchPage then styles the page and
 * either reuses the current price or downloads a new one through StockServiceProxy.
 * ApplyPriceUpdates shows the price, checks the stored watchers and reloads the list. Send_Click
 * checks the limits and adds or updates a watcher in AppSettings, and taps on the list select or
 * delete watchers.
 */
using Microsoft.Phone.Controls;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Windows.Input;
using System.Windows.Media;
using System.Xml.Linq;
using StockWatch;
using TheStockGame.Utilities;

namespace TheStockGame
{
    public sealed partial class Watch : PhoneApplicationPage
    {
        /// <summary>
        /// Shared by every Watch instance and read through GetSelectedStock; the page edits its
        /// Name, Symbol and Price in place.
        /// </summary>
        private static TheStockGameServiceReference.Stock mStock = null;
		/// <summary>
		/// Taken from the list box's ItemsSource in the constructor; it is null if that source is
		/// some other type.
		/// </summary>
		WatchCollection mWatchItems;        
        public Watch()
        {
            InitializeComponent();

            titleText.Text = LocalizedStrings.AppName() + LocalizedStrings.Dash() + LocalizedStrings.Space() + LocalizedStrings.Player() + LocalizedStrings.Colon() + LocalizedStrings.Space() + AppSettings.GetCurrentUser().Name;

            watchTitleText.Text = LocalizedStrings.GetStockWatchTitle();
            mWatchItems = watchListBox.ItemsSource as WatchCollection;

            Brush nameBrush, textBrush, upLimitBrush, actualPriceBrush, downLimitBrush;
            // Picks one brush set per theme; any theme other than Dark gets the second set.
            switch (AppUtilities.GetColorTheme())
            {
                case ColorTheme.Dark: nameBrush = Palette.crimsonBrush; textBrush = Palette.tealBrush; upLimitBrush = Palette.brightGainBrush; actualPriceBrush = Palette.tealAccentBrush; downLimitBrush = Palette.lossRedBrush; break;
                default: nameBrush = Palette.negativeRedBrush; textBrush = Palette.blueBrush; upLimitBrush = Palette.gainGreenBrush; actualPriceBrush = Palette.blueAccentBrush; downLimitBrush = Palette.lossBrush; break;
            }
            secondStatText.Foreground = downLimitBrush;
            thirdStatText.Foreground = upLimitBrush;
            firstStatText.Foreground = actualPriceBrush;

            nameText.Foreground = nameBrush;
            priceText.Foreground = textBrush;
            priceText.Foreground = textBrush;
            symbolText.Foreground = textBrush;

            symbolText.Text = string.Empty;
            secondStatText.Text = LocalizedStrings.GetDownLimit();
            firstStatText.Text = LocalizedStrings.GetActualPrice();
            thirdStatText.Text = LocalizedStrings.GetUpLimit();
            sendButton.Content = LocalizedStrings.GetApply();
            priceText.Text = LocalizedStrings.GetPriceNow() + StringTable.Get(909586735);
        
			// Only one arrow stays visible: Light hides the up arrow, and every other theme hides
			// the down arrow.
			if (AppUtilities.GetColorTheme() == ColorTheme.Light)
            {
                upArrowImage.Visibility = Visibility.Collapsed;                
            }
            else
            {
				downArrowImage.Visibility = Visibility.Collapsed;
            }
	  }

		/// <summary>
		/// Left null, so ResourceManager.GetString in RefreshWatchPage looks names up in the
		/// current UI culture.
		/// </summary>
		private static CultureInfo cultureInfo = null;
        
        public static TheStockGameServiceReference.Stock GetSelectedStock()
		{
			return mStock;
		}

        public static void SetSelectedStock(TheStockGameServiceReference.Stock stock)
		{
			mStock = stock;
		}
		
		public WatchCollection GetWatchCollection()
		{
			return mWatchItems;
		}

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

			AppUtilities.AddProgressBar(contentPanel, 100);

			// On any navigation except Back, this builds a new Stock copying four fields from
			// Buy's selection, so later edits to Name and Price here leave Buy's object untouched.
			// On Back, the earlier selection stays.
			if (e.NavigationMode != NavigationMode.Back)
            {
                TheStockGameServiceReference.Stock stock = new TheStockGameServiceReference.Stock();
                stock.Price = Buy.GetSelectedStock().Price;
                stock.Symbol = Buy.GetSelectedStock().Symbol;
                stock.Name = Buy.GetSelectedStock().Name;
                stock.Market = Buy.GetSelectedStock().Market;
                SetSelectedStock(stock);
            }            

            // This symbol comes from GamePages' selection when there is one, otherwise from Buy's,
            // so it can differ from mStock. RefreshWatchPage repeats the arrow check on mStock.
            var symbol = GamePages.GetSelectedStock() != null ? GamePages.GetSelectedStock().Symbol : Buy.GetSelectedStock().Symbol;
		    SymbolKind symbolKind = NumberParser.GetSymbolKind(symbol);
            if (symbolKind == SymbolKind.Currency)
            {
                upArrowImage.Visibility = Visibility.Collapsed;
                downArrowImage.Visibility = Visibility.Collapsed;
            }

		    this.RefreshWatchPage(e.NavigationMode);
        }

        /// <summary>
        /// Fills in the name, sets arrow visibility and gets a price for the selected stock.
        /// ApplyPriceUpdates finishes the work, either called directly or as the download callback.
        /// </summary>
        private void RefreshWatchPage(NavigationMode navigationMode)
        {
            nameText.Text = AppUtilities.ChooseLocalizedText(GetSelectedStock().Name);
            
            if (NumberParser.IsCurrencySymbol(GetSelectedStock().Symbol))
            {
                // For currency symbols, the name becomes a resource string keyed by the symbol
                // without its "=X" suffix. That name is also written back into the shared stock.
                string displayName = GetSelectedStock().Symbol.Replace("=X", string.Empty);
                nameText.Text = LocalizedStrings.GetResourceManager().GetString(displayName, cultureInfo);
                GetSelectedStock().Name = nameText.Text;
            }
            
            // Holds one item, because ApplyPriceUpdates throws unless it gets exactly one entry.
            List<TheStockGameServiceReference.TinyStock> stocks = new List<TheStockGameServiceReference.TinyStock>();
            stocks.Add(GetSelectedStock());

            SymbolKind symbolKind = NumberParser.GetSymbolKind(GetSelectedStock().Symbol);
            if (symbolKind == SymbolKind.Currency)
            {
                upArrowImage.Visibility = Visibility.Collapsed;
                downArrowImage.Visibility = Visibility.Collapsed;
            }
            else
            {
                // Light shows only the down arrow, Dark only the up arrow, and any other theme
                // shows both.
                upArrowImage.Visibility = AppUtilities.GetColorTheme() == ColorTheme.Light ? Visibility.Collapsed : Visibility.Visible;
                downArrowImage.Visibility = AppUtilities.GetColorTheme() == ColorTheme.Dark ? Visibility.Collapsed : Visibility.Visible;
            }

            // Back navigation skips the download and applies the stock's current price at once.
            if (navigationMode == NavigationMode.Back)
            {
                this.ApplyPriceUpdates(stocks);
                return;
            }

            // LoadPrices later calls ApplyPriceUpdates with the downloaded list.
            TinyStockListCallback pDownloadFinished = new TinyStockListCallback(this.ApplyPriceUpdates);
            StockServiceProxy.GetInstance().LoadPrices(stocks, pDownloadFinished, null);
        }
		
		/// <summary>
		/// Copies the single price into the shared stock and renders it. It then walks the watchers
		/// in AppSettings: each takes PriceNow from a matching entry, and the watcher for the
		/// selected symbol fills the limit boxes and may raise an alert.
		/// </summary>
		public void ApplyPriceUpdates(List<TheStockGameServiceReference.TinyStock> listStocks)
        {
		    // Throws for null and for any count other than one, since only listStocks[0] is read.
		    if (listStocks == null || listStocks.Count != 1)
		    {
		        throw new ArgumentNullException("listStocks", "Should not be null!");
		    }

		    GetSelectedStock().Price = listStocks[0].Price;
            priceText.Text = LocalizedStrings.GetPriceNow() + StringTable.Get(909586735);

		    bool isCurrency = false;
            // The price is first formatted with up to eight decimals; if the result ends in "0",
            // the whole line is rebuilt with at most two.
            string displayDecimalFormat = "0.########";

            if (NumberParser.IsCurrencySymbol(GetSelectedStock().Symbol))
            {
                isCurrency = true;
            }
            // A price of zero or less leaves priceText holding only the label.
            if (GetSelectedStock().Price > 0)
            {
                string currency = CurrencyRegistry.GetCurrencySymbol(GetSelectedStock().Symbol);                       
                priceText.Text += AppUtilities.FormatPriceFull(GetSelectedStock().Price, CurrencyRegistry.GetCurrencySymbol(GetSelectedStock().Symbol), isCurrency, displayDecimalFormat);
                // With the currency symbol and surrounding spaces removed, EndsWith sees the end
                // of the number itself.
                string price = priceText.Text.Replace(currency, string.Empty).Trim();
                if (price.EndsWith("0"))
                {
                    priceText.Text = LocalizedStrings.GetPriceNow() + StringTable.Get(909586735) + AppUtilities.FormatPriceFull(GetSelectedStock().Price, CurrencyRegistry.GetCurrencySymbol(GetSelectedStock().Symbol), isCurrency, "0.##" );
                }
            }

            symbolText.Text = CurrencyRegistry.GetCurrencySymbol(GetSelectedStock().Symbol) + LocalizedStrings.Colon();

            // Check check the prices
            for (int i = 0; i < AppSettings.GetWatchers().Count; i++)
            {
                // The loop breaks right after handling the selected symbol's watcher. So only
                // watchers up to and including it get a new PriceNow, and RemoveAt(i) cannot shift
                // indexes the loop still needs.
                StockWatch.WatcherData localWatchItem = AppSettings.GetWatchers()[i];

                foreach (TheStockGameServiceReference.TinyStock stock in listStocks)
                {
                    if (stock.Symbol == localWatchItem.Symbol)
                    {
                        localWatchItem.PriceNow = stock.Price;
                    }
                }

                if (localWatchItem.Symbol == GetSelectedStock().Symbol)
                {
                    priceGoalDownBox.Text = string.Empty;
                    priceGoalUpBox.Text = string.Empty;

					// A non-null message marks this watcher as triggered. It is recorded as
					// notified, shown with a prompt to enter new limits, and then removed from the
					// list below.
					string description = AppUtilities.BuildWatcherMessage(localWatchItem, false);

                    if (description != null)
                    {
                        this.AddToWatcherNotification(localWatchItem);

                        description += StringTable.Get(909586850) + LocalizedStrings.GetEnterANewValue();

                        MessageBox.Show(description);
                    }

                    // A limit of zero or less, such as the -1 that Send_Click stores for an unset
                    // side, leaves its box empty.
                    if (localWatchItem.PriceGoalDown > 0)
                    {
                        priceGoalDownBox.Text = localWatchItem.PriceGoalDown.ToString(Palette.fixedNumberFormat);
                    }
                    if (localWatchItem.PriceGoalUp > 0)
                    {
                        priceGoalUpBox.Text = localWatchItem.PriceGoalUp.ToString(Palette.fixedNumberFormat);
                    }

                    priceGoalDownBox.Text = priceGoalDownBox.Text.Replace(",", string.Empty);
                    priceGoalUpBox.Text = priceGoalUpBox.Text.Replace(",", string.Empty);
                    priceGoalDownBox.Text = priceGoalDownBox.Text.Replace("{", "{{");
                    priceGoalUpBox.Text = priceGoalUpBox.Text.Replace("{", "{{");
                           
                    if (description != null)
                    {
                        // The triggered watcher is removed after its limits were copied into the
                        // boxes, so they stay on screen.
                        AppSettings.GetWatchers().RemoveAt(i);
                    }
                
                    // Saved whenever the selected symbol has a watcher, so the new PriceNow values
                    // persist as well as any removal.
                    AppSettings.SaveSettings();
					
					break;
                }
            }
            // Runs even when no watcher matched, so the list is rebuilt after every price update.
            GetWatchCollection().LoadWatchList(GetSelectedStock().Name);
		}
		
		/// <summary>
		/// Adds the watcher to WatchSettings.WatcherNotified unless an entry with the same symbol
		/// is already there. Only a new entry gets the current time and triggers a tile refresh.
		/// </summary>
		private void AddToWatcherNotification(StockWatch.WatcherData localWatchItem)
        {
            int i = 0;
            for ( ; i < WatchSettings.WatcherNotified.Count; i++)
            {
                StockWatch.WatcherData watcherOld = WatchSettings.WatcherNotified[i];
                if (watcherOld.Symbol == localWatchItem.Symbol)
                {
                    break;
                }
            }

            // i reaches Count only when no entry matched.
            if (i == WatchSettings.WatcherNotified.Count)
            {
                WatchSettings.WatcherNotified.Add(localWatchItem);
                WatchSettings.WatcherNotified[WatchSettings.WatcherNotified.Count - 1].DateTime = DateTime.Now;

                AppUtilities.RefreshTileStatus();
            }
        }

        /// <summary>
        /// Reads both limit boxes, moves a lone limit that sits on the wrong side of the current
        /// price, and drops whatever still doesn't fit. It then asks for confirmation and stores
        /// the watcher; -1 means an unset side throughout.
        /// </summary>
        private void Send_Click(object sender, RoutedEventArgs e)
        {
            if (nameText.Text == string.Empty)
            {
                return;
            }
            double newPriceDown = -1d;
            double newPriceUp = -1d;
            if (!CheckTheLimits(out newPriceDown, out newPriceUp))
            {
                return;
            }

            // A single limit may be typed in either box. At price 50, only the lower box set to 60
            // gives up 60 and down -1; only the upper box set to 40 gives down 40 and up -1.
            if (newPriceUp < 0 && newPriceDown > GetSelectedStock().Price)
            {
                newPriceUp = newPriceDown;
                newPriceDown = -1;
            }
            else if (newPriceDown < 0 && newPriceUp < GetSelectedStock().Price)
            {
                newPriceDown = newPriceUp;
                newPriceUp = -1;
            }
            // With both boxes set, a limit on the wrong side is dropped, not swapped: at price 50,
            // down 60 and up 70 become down -1 and up 70.
            if (newPriceDown > GetSelectedStock().Price)
            {
                newPriceDown = -1;
            }
            if (newPriceUp < GetSelectedStock().Price)
            {
                newPriceUp = -1;
            }
            if (newPriceDown < 0 && newPriceUp < 0)
            {
                MessageBox.Show(LocalizedStrings.GetInvalidLimitsMessage());
                return;
            }

            string confirmation = LocalizedStrings.GetWatchStockLabel() + LocalizedStrings.Space() + AppUtilities.ChooseLocalizedText(GetSelectedStock().Name);
            // A lower limit of exactly zero, and an upper limit equal to the current price, are
            // set to -1 here and left out of the confirmation.
            if (newPriceDown > 0 && newPriceDown < GetSelectedStock().Price)
            {
                confirmation = confirmation + ". " + LocalizedStrings.GetLowerLimitLabel() + LocalizedStrings.Space() + AppUtilities.FormatPriceWithSymbol(newPriceDown, CurrencyRegistry.GetCurrencySymbol(GetSelectedStock().Symbol));
            }
            else
            {
                newPriceDown = -1;
            }
            if (newPriceUp > GetSelectedStock().Price)
            {
                confirmation = confirmation + ". " + LocalizedStrings.GetUpperLimitLabel() + LocalizedStrings.Space() + AppUtilities.FormatPriceWithSymbol(newPriceUp, CurrencyRegistry.GetCurrencySymbol(GetSelectedStock().Symbol));
            }
            else
            {
                newPriceUp = -1;
            }

            MessageBoxResult messageBoxResult = MessageBox.Show(confirmation, LocalizedStrings.GetConfirmCaption(), MessageBoxButton.OKCancel);
            if (messageBoxResult != MessageBoxResult.OK)
            {
                return;
            }
            // An existing watcher for this symbol gets the current price as its start and the new
            // limits. Afterwards, i equals Count only when no watcher matched.
            int i = 0;
            for ( ; i < AppSettings.GetWatchers().Count ; i++)
            {
                StockWatch.WatcherData localWatchItem = AppSettings.GetWatchers()[i];
                if(localWatchItem.Symbol == GetSelectedStock().Symbol)
                {
                    localWatchItem.PriceStart = GetSelectedStock().Price;
                    localWatchItem.PriceGoalDown = newPriceDown;
                    localWatchItem.PriceGoalUp = newPriceUp;
					this.RemovePendingWatcher(GetSelectedStock().Symbol);
                    break;
                }
            }
            if(i == AppSettings.GetWatchers().Count)
            {
                // A new watcher is refused once 99 already exist.
                if (AppSettings.GetWatchers().Count >= 99)
                {
                    MessageBox.Show(LocalizedStrings.GetTooManyWatchItems());
                    return;
                }
                // Adding also clears any pending watcher for the symbol and re-sorts the list with
                // WatcherData.Sort.
                AppSettings.GetWatchers().Add(new StockWatch.WatcherData(GetSelectedStock().Name, GetSelectedStock().Symbol, GetSelectedStock().Market, GetSelectedStock().Price, newPriceDown, newPriceUp));
			    this.RemovePendingWatcher(GetSelectedStock().Symbol);
                AppSettings.GetWatchers().Sort(StockWatch.WatcherData.Sort);
            }
            AppSettings.SaveSettings();
            AppUtilities.ScheduleWatcherTask();
            GetWatchCollection().LoadWatchList(GetSelectedStock().Name);
        }

		/// <summary>
		/// Removes the first pending watcher whose symbol equals the selected stock's, then saves
		/// and refreshes the tile. Nothing is saved when none matches.
		/// </summary>
		private void RemovePendingWatcher(string symbol)
		{
			for (int i = 0; i < AppSettings.GetPendingWatchers().Count; i++)
			{
				StockWatch.WatcherData watcherOld = AppSettings.GetPendingWatchers()[i];
				if (watcherOld.Symbol == GetSelectedStock().Symbol)
				{
					AppSettings.GetPendingWatchers().RemoveAt(i);
					AppSettings.SaveSettings();
					AppUtilities.RefreshTileStatus();
					break;
				}
			}
		}

        /// <summary>
        /// Parses both boxes with Palette.fixedNumberFormat; a box that throws FormatException,
        /// including an empty one, keeps -1. Returns false after a message when neither value
        /// exceeds 0.000000001, so zero and negative entries count as unset.
        /// </summary>
        private bool CheckTheLimits(out double newPriceDown, out double newPriceUp)
        {
            newPriceDown = -1d;
            newPriceUp = -1d;
            try
            {
                newPriceDown = Convert.ToDouble(priceGoalDownBox.Text, Palette.fixedNumberFormat);
            }
            catch (System.FormatException)
            {
            }
            try
            {
                newPriceUp = Convert.ToDouble(priceGoalUpBox.Text, Palette.fixedNumberFormat);
            }
            catch (System.FormatException)
            {
            }
            if (newPriceDown < 0.000000001d && newPriceUp < 0.000000001d)
            {
                MessageBox.Show(LocalizedStrings.GetInvalidLimitsMessage());
                return false;
            }
			return true;
        }

        /// <summary>
        /// Opens the chart page for the selected symbol, passing currency symbols without "=X" and
        /// flagging that the request came from this page.
        /// </summary>
        private void ChartTap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            var symbol = GetSelectedStock().Symbol;
            if (NumberParser.IsCurrencySymbol(symbol))
            {
                symbol = symbol.Replace("=X", string.Empty);
            }
            base.NavigationService.Navigate(new Uri("/IndexStocks.xaml?StockSymbol=" + symbol + "&FromWatch=true", UriKind.Relative));
		}
		
        /// <summary>
        /// Index is used as a position in AppSettings' watcher list. A tap within 80 pixels of the
        /// page's right edge deletes that watcher. Any other tap loads it into the shared stock,
        /// using its start price until the download in RefreshWatchPage replaces it.
        /// </summary>
        private void InfoWatch_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            Point position = e.GetPosition(this);

            ListBox watchList = sender as ListBox;
            WatchedStockModel selectedWatch = watchList.SelectedItem as WatchedStockModel;

            if (selectedWatch == null || selectedWatch.Index < 0 )
            {
				return;
            }

            if (position.X > ActualWidth - 80)
            {
                this.DeleteWatchItem(AppSettings.GetWatchers()[selectedWatch.Index]);
                return;
            }

            GetSelectedStock().Name = AppSettings.GetWatchers()[selectedWatch.Index].Name;
            GetSelectedStock().Symbol = AppSettings.GetWatchers()[selectedWatch.Index].Symbol;
            GetSelectedStock().Price = AppSettings.GetWatchers()[selectedWatch.Index].PriceStart;
            
            this.RefreshWatchPage(NavigationMode.New);
        }

        /// <summary>
        /// After confirmation, this removes the first watcher with the same symbol, saves, and
        /// rebuilds the list with an empty name. Cancel changes nothing.
        /// </summary>
        private void DeleteWatchItem(StockWatch.WatcherData watcherToDelete)
        {
            string message = string.Format(LocalizedStrings.GetDeleteWatchQuestion(), watcherToDelete.Name);
            MessageBoxResult messageBoxResult = MessageBox.Show(message, LocalizedStrings.GetConfirmCaption(), MessageBoxButton.OKCancel);
            if (messageBoxResult == MessageBoxResult.OK)
            {
                for (int i = 0; i < AppSettings.GetWatchers().Count; i++)
                {
                    StockWatch.WatcherData localWatchItem = AppSettings.GetWatchers()[i];
                    if (localWatchItem.Symbol == watcherToDelete.Symbol)
                    {
                        AppSettings.GetWatchers().RemoveAt(i);
                        break;
                    }
                }
                AppSettings.SaveSettings();
                GetWatchCollection().LoadWatchList(string.Empty);
            }
		}
		
		/// <summary>
		/// Acts only on Back. It clears the cached collections of the page being returned to:
		/// GamePages, LookAt or any IndexStocks URI. For IndexStocks it also asks that page to
		/// fetch stock data again.
		/// </summary>
		protected override void OnNavigatedFrom(NavigationEventArgs e)
        {
			if (e.NavigationMode == NavigationMode.Back)
			{
				string goBackTo = e.Uri.OriginalString;
				if (goBackTo == "/GamePages.xaml")
				{
					GamePages.Instance().GetAccountStocksSource().Clear();
					GamePages.Instance().GetCurrencyExchangeSource().Refresh();
					
					return;
				}
				if (goBackTo == "/LookAt.xaml")
				{
					LookAt.GetInstance().GetStocksInAccount().Clear();
					return;
				}
                if (goBackTo.StartsWith("/IndexStocks.xaml"))
				{
					IndexStocks.GetInstance().GetIndexCollection().Clear();
					IndexStocks.GetInstance().SetNeedsStockData(true);
				}
			}
		}
    }
}
