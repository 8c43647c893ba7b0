using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

using Microsoft.Phone.Controls;
using TheStockGame.TheStockGameServiceReference;


namespace TheStockGame.Utilities
{
    /// <summary>
    /// Creates a List that can be used as the source into a ListBox for displaying Stocks in Account
    /// </summary>
	public sealed class StocksInAccountCollection : ObservableCollection<StockItem>
	{
        private const double TOLERANCE = 1e-09;

        private TextBlock _currentCash;
        private TextBlock _currentPortfolio;
		private List<Stock> _stocksList = new List<Stock>();

        /// <summary>
        /// Initializes an instance of the object
        /// </summary>
        public StocksInAccountCollection()
        {
        }

        private static bool _firstTime = true;

        /// <summary>
        /// Returns the control to bind the Cash value to the UI
        /// </summary>
        public TextBlock GetCashBlock()
        {
            return _currentCash;
        }

        /// <summary>
        /// Sets the control to bind the Cash value to the UI
        /// </summary>
        public void SetCashBlock(TextBlock value)
        {
            _currentCash = value;
        }

        /// <summary>
        /// Returns the control to bind the value of the stocks to the UI
        /// </summary>
        public TextBlock GetStockValueBlock()
        {
            return _currentPortfolio;
        }

        /// <summary>
        /// Sets the control to bind the value of the stocks to the UI
        /// </summary>
        public void SetStockValueBlock(TextBlock value)
        {
            _currentPortfolio = value;
        }

        /// <summary>
        /// Refreshes the UI with the given stocks and the totals
        /// </summary>
        public void ShowStocks(List<Stock> stocks, double cash)
        {
            this.Clear();
            if (stocks == null)
            {
                return;
            }
            GetCashBlock().Text = AppUtilities.FormatPriceWithFlag(cash, true);
            double portfolio = 0;
            SymbolKind kind;
            foreach (Stock stock in stocks)
            {
				kind = NumberParser.GetSymbolKind(stock.Symbol);
				portfolio += kind == SymbolKind.Commodity ? stock.Price * stock.CurrencyConversion : stock.Number * stock.Price * stock.CurrencyConversion;
                this.Add(new StockItem(stock.Name, stock.Symbol, stock.Price, stock.Market, stock.Number, stock.CurrencyConversion, stock.BuyPrice, stock.BuyConversion, false));
            }
			GetStockValueBlock().Text = AppUtilities.FormatPriceText(portfolio);


            PhoneApplicationPage currentPage = (Application.Current as App).GetRootFrame().Content as PhoneApplicationPage;
            if (currentPage == GamePages.Instance())
            {
                AppUtilities.UpdateLiveTile(portfolio + cash);
            }
            if (_firstTime && AppSettings.GetWatchers().Count > 0)
            {
                _firstTime = false;
                AppUtilities.ScheduleWatcherTask();
            }

        }

        /// <summary>
        /// Shows the stocks and reloads the stocks of the game page
        /// </summary>
        public void ShowStocksOnPage(List<Stock> stocks, double cash)
        {
            ShowStocks(stocks, cash);
            GamePages.Instance().GetAccountStocksSource().ReloadStocks(null);
        }

        /// <summary>
        /// Shows the stocks and reloads the stocks of the look at page
        /// </summary>
        public void ShowStocksOnLookAt(List<Stock> stocks, double cash)
        {
            ShowStocks(stocks, cash);
            LookAt.GetInstance().GetStocksInAccount().ReloadStocks(null);
        } 

		/// <summary>
		/// Reloads the prices and then refreshes the leader board
		/// </summary>
		public void RefreshAll()
		{
			ReloadStocks(new TinyStockListCallback(UpdatePricesAndNotify));
		}

        /// <summary>
        /// Requests the prices for the stocks in current account from server
        /// </summary>
        public void ReloadStocks(TinyStockListCallback caller)
        {
            _stocksList.Clear();

            for (int i = 0; i < this.Items.Count; i++)
            {
                StockItem item = base[i];
                if (String.IsNullOrEmpty(item.StockName))
                {
                    continue;
                }
                Stock stock = new Stock();
                stock.Symbol = item.Symbol;
                stock.Name = item.GetDisplayName();
                stock.Number = item.GetLots();
                stock.BuyPrice = item.GetBoughtPrice();
                stock.BuyConversion = item.GetBoughtAmount();
                stock.Market = item.GetMarket();
                stock.Price = item.Price;
                stock.CurrencyConversion = item.GetUnits().HasValue ? item.GetUnits().Value : 0;
                _stocksList.Add(stock);
            }
            TinyStockListCallback remoteCall = caller != null ? caller : new TinyStockListCallback(UpdatePrices);
            StockServiceProxy.GetInstance().RequestPrices(_stocksList, remoteCall);

        }

        /// <summary>
        /// Updates the watch icon of all items in collection
        /// </summary>
        public void UpdateWatchIcons()
        {
            for (int i = 0; i < this.Items.Count; i++)
            {
                base[i].UpdateWatchIcon();
            }
        }

        public void Refresh() { UpdateWatchIcons(); }

        /// <summary>
        /// Updates the sell icon of all items in collection
        /// </summary>
        public void UnhighlightItems()
        {
            for (int i = 0; i < this.Items.Count; i++)
            {
                base[i].UpdateSellVisibility();
            }
        }

        /// <summary>
        /// Updates the UI with the prices for Stocks in your account
        /// </summary>
        /// <param name="stocks"></param>
        public void UpdatePrices(List<TinyStock> stocks)
        {
			if (stocks == null)
			{
				throw new ArgumentNullException("stocks", StringTable.Get(909581244));
			}
            if (_stocksList.Count != stocks.Count)
            {
                throw new InvalidPageException(StringTable.Get(909580889));
            }
            for (int i = 0; i < _stocksList.Count && i < stocks.Count; i++)
            {
                if (_stocksList[i].Symbol != stocks[i].Symbol)
                {
                    throw new InvalidPageException(StringTable.Get(909580818));
                }
                _stocksList[i].Price = stocks[i].Price;
                _stocksList[i].CurrencyConversion = stocks[i].CurrencyConversion;
            }
            double cash = NumberParser.ConvertDollarValueToDouble(GetCashBlock().Text, null);
            ShowStocks(_stocksList, cash);
        }

		/// <summary>
		/// Updates the UI with the prices for Stocks in your account and refreshes the leader board
		/// </summary>
		/// <param name="stocks"></param>
		public void UpdatePricesAndNotify(List<TinyStock> stocks)
		{
			UpdatePrices(stocks);
            StockServiceProxy.GetInstance().FetchLeaderBoard(new LeaderBoardCallback(GamePages.Instance().GetLeaderBoardSource().SetAndRefresh));
		}

		/// <summary>
		/// Adds a stock into account
		/// </summary>
		public void AddStock(Stock stock)
		{
			if (stock == null)
			{
				throw new ArgumentNullException("stock", StringTable.Get(909581244));
			}
            for (int i = 0; i < this.Items.Count; i++)
            {
                StockItem oldStock = this.Items[i];
				SymbolKind kind = NumberParser.GetSymbolKind(stock.Symbol);
                bool isSamePrice = kind == SymbolKind.Commodity ? NumberParser.AreEqual(oldStock.GetBoughtPrice(), stock.BuyPrice) :
                                                                  NumberParser.AreEqual(oldStock.GetCostBasis(), stock.BuyPrice * stock.BuyConversion); 
                if (oldStock.Symbol == stock.Symbol && (oldStock.GetBoughtPrice() < TOLERANCE || isSamePrice))
                {
                    if (kind == SymbolKind.Commodity)
                    {
                        oldStock.SetUnits(oldStock.GetUnits() + stock.CurrencyConversion);
                        oldStock.SetBoughtAmount(oldStock.GetUnits().Value);
                    }
                    else
                    {
                        oldStock.SetLots(oldStock.GetLots() + stock.Number);
                    }
                    return;
                }
            }
            if (stock.BuyPrice < TOLERANCE) {
				stock.BuyPrice = stock.Price;
            }
            if (stock.BuyConversion < TOLERANCE) {
                stock.BuyConversion = stock.CurrencyConversion;
            }
            this.Insert(0, new StockItem(stock.Name, stock.Symbol, stock.Price, stock.Market, stock.Number, stock.CurrencyConversion, stock.BuyPrice, stock.BuyConversion, false));
		}

        /// <summary>
        /// Removes a sold stock from account
        /// </summary>
		public void SellStock(Stock stock)
        {
			if (stock == null)
			{
				throw new ArgumentNullException("stock", StringTable.Get(909581244));
			}
            for (int i = 0; i < this.Items.Count; i++)
            {
                StockItem oldStock = this.Items[i];
				SymbolKind kind = NumberParser.GetSymbolKind(stock.Symbol);
				bool isSamePrice = kind == SymbolKind.Commodity ? NumberParser.AreEqual(oldStock.GetBoughtPrice(), stock.BuyPrice) :
																  NumberParser.AreEqual(oldStock.GetCostBasis(), stock.BuyPrice * stock.BuyConversion); 
                if (oldStock.Symbol == stock.Symbol && (oldStock.GetBoughtPrice() < TOLERANCE || isSamePrice))
                {
                    if (oldStock.GetLots() >= stock.Number)
                    {
                        if (kind == SymbolKind.Commodity)
                        {
                            oldStock.SetUnits(oldStock.GetUnits() - stock.CurrencyConversion);
                            oldStock.SetBoughtAmount(oldStock.GetBoughtAmount() - stock.CurrencyConversion);
                            if (oldStock.GetUnits() * stock.Price < 1)
                            {
                                oldStock.SetUnits(0);
                            }
                            if (oldStock.GetUnits() == 0)
                            {
                                this.RemoveItem(i);
                            }
                        }
                        else
                        {
                            oldStock.SetLots(oldStock.GetLots() - stock.Number);
                            if (oldStock.GetLots() < 0)
                            {
                                throw new InvalidPageException(StringTable.Get(909580844));
                            }
                            if (oldStock.GetLots() == 0)
                            {
                                this.RemoveItem(i);
                            }
                        }
                        return;
                    }
                }
            }
		}

        /// <summary>
        /// Serializes the items inside this collection and separates the list in subsets of 200
        /// </summary>
        /// <returns></returns>
        public List<string> BuildQuoteRequests()
        {
            List<string> outputs = new List<string>();

            for (int i = 0; i < this.Items.Count; i += 200)
            {
                string output = "<br />";
                // Title
                output = output + GamePages.Instance().accountTotalText.Text + LocalizedStrings.Space() + GamePages.Instance().cashTitleText.Text;
                output = string.Concat(output, "<br />", GamePages.Instance().accountValueText.Text, LocalizedStrings.Space(), GamePages.Instance().cashValueText.Text, "<br />");

                for (int j = i; j < i + 200 && j < this.Items.Count; j++)
                {
                    StockItem item = this.Items[j];
                    if (string.IsNullOrEmpty(item.StockName))
                    {
                        continue;
                    }

                    string writeLine = (j + 1).ToString(StringTable.Get(909583487), Palette.currentNumberFormat)
                                       + LocalizedStrings.GetPositionSuffix()
                                       + LocalizedStrings.Space()
                                       + item.StockName + "<br />";
                    writeLine = writeLine + item.ActualPrice + "<br />";
                    writeLine = writeLine + item.NumberOfStock + "<br />";
                    writeLine = writeLine + item.Bought4Price + "<br />";
                    output += writeLine + "<br />";
                }
                outputs.Add(output);
            }
            return outputs;
        }
    }
}
