using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Windows;

using TheStockGame.TheStockGameServiceReference;

namespace TheStockGame.Utilities
{
    /// <summary>
    /// Creates a List that can be used as the source into a ListBox for adding to watch
    /// </summary>
    public sealed class StocksCollection : ObservableCollection<StockItem>
    {
        private const double TOLERANCE = 1e-09;

        /// <summary>
        /// Initializes a new instance of the <see cref="TheStockGame.Utilities.StocksCollection"/> class.
        /// </summary>
        public StocksCollection()
        {
            _resultsForSearch = new List<Stock>();
            SetWebClient(new WebClient());
            GetWebClient().DownloadStringCompleted += SearchResults_DownloadStringCompleted;
            _serviceCall = new SymbolCallback(RealSearchResults_DownloadStringCompleted);
            _instance = this;
        }

        private WebClient _webClient;
        private List<Stock> _resultsForSearch;
        private SymbolCallback _serviceCall;
        private static StocksCollection _instance;

        /// <summary>
        /// WebClient used for searching for stocks
        /// </summary>
        public WebClient GetWebClient()
        {
            return _webClient;
        }

        /// <summary>
        /// Sets the WebClient used for searching for stocks
        /// </summary>
        public void SetWebClient(WebClient webClient)
        {
            _webClient = webClient;
        }

        /// <summary>
        /// Returns the stocks found by the last search
        /// </summary>
        /// <returns>The results for search.</returns>
        public List<Stock> GetStocks()
        {
            return this._resultsForSearch;
        }

        /// <summary>
        /// Returns an instance for this object
        /// </summary>
        public static StocksCollection GetInstance()
        {
            return StocksCollection._instance;
        }

        /// <summary>
        /// Called when the search download is completed.
        /// </summary>
        private void SearchResults_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            AppUtilities.HideBusyIndicator();
            _serviceCall(e.Error != null ? string.Empty : e.Result);
        }

        /// <summary>
        /// This method is called after the prices for the searched stocks were retrieved. This method
        /// refreshes the UI with valid searched results.
        /// </summary>
        public void ApplyPrices(List<TinyStock> stocks)
        {
            if (stocks == null)
            {
                throw new ArgumentNullException("stocks", StringTable.Get(909581244));
            }
            GamePages.Instance().searchResultText.Text = GetStocks().Count > 0 ? LocalizedStrings.GetNoResultsForSearchText() : LocalizedStrings.GetNoSearchResultsText();
            this.Clear();
            try
            {
                for (int i = 0; i < GetStocks().Count; i++)
                {
                    Stock stock = GetStocks()[i];
                    if (stocks[i].Price > TOLERANCE)
                    {
                        this.Add(new StockItem(stock.Name, stock.Symbol, stocks[i].Price, stock.Market, 0, stocks[i].CurrencyConversion, stock.BuyPrice, stock.BuyConversion, true));
                    }
                }
            }
            catch (ArgumentOutOfRangeException) { }
        }

        /// <summary>
        /// Parses the search results.
        /// </summary>
        /// <param name="result">Result.</param>
        private void RealSearchResults_DownloadStringCompleted(string result)
        {
            if (string.IsNullOrEmpty(result))
            {
                // Nothing was found
                this.Clear();
                GamePages.Instance().searchResultText.Text = LocalizedStrings.GetNoSearchResultsText();
                return;
            }

            try
            {
                GetStocks().Clear();

                const string lessThanValue = "&lt;";
                string input = result.Replace(lessThanValue, String.Empty);
                JsonSelector parser = new JsonSelector();

                if (parser.ParseJson(input))
                {
                    List<string> results = parser.GetTextList(StringTable.Get(909574760));

                    foreach (string stockresult in results)
                    {
                        PopulateResultsForSearch(stockresult);
                    }
                }
                if (GetStocks().Count > 0)
                {
                    StockServiceProxy.GetInstance().RequestPrices(GetStocks(), new TinyStockListCallback(ApplyPrices));
                }
                else
                {
                    this.Clear();
                    GamePages.Instance().searchResultText.Text = LocalizedStrings.GetNoSearchResultsText();
                }
            }
            catch (Newtonsoft.Json.JsonReaderException) { }
            catch (ArgumentOutOfRangeException) { throw; }
            catch (Exception) { throw; }
        }

        /// <summary>
        /// Adds one search result to the results for search.
        /// </summary>
        /// <param name="result">Result.</param>
        private void PopulateResultsForSearch(string result)
        {
            JsonSelector parser = new JsonSelector();

            if (parser.ParseJson(result))
            {
                string symbol = parser.GetText(StringTable.Get(909585093));
                if ((!string.IsNullOrEmpty(symbol) && symbol[0] != '^' && !symbol.EndsWith(StringTable.Get(909583992), StringComparison.CurrentCulture))
                    || (!string.IsNullOrEmpty(symbol) && symbol[0] != '^' && NumberParser.ContainsOnlyDigits(symbol)))
                {
                    Stock resultForSearch = new Stock
                                            {
                                                Symbol = parser.GetText(StringTable.Get(909585093)),
                                                Name = parser.GetText(StringTable.Get(909574659)),
                                                Market = parser.GetText(StringTable.Get(909574670)),
                                                Number = 0
                                            };
                    GetStocks().Add(resultForSearch);
                }
            }
        }

        /// <summary>
        /// Populates the results with an existing stock list
        /// </summary>
        public void RefreshPrices()
        {
            if (GetStocks().Count > 0)
            {
                StockServiceProxy.GetInstance().RequestPrices(GetStocks(), new TinyStockListCallback(ApplyPrices));
            }
        }

        /// <summary>
        /// Raises the search event.
        /// </summary>
        /// <param name="sender">The object where the event handler is attached.</param>
        /// <param name="e">The event data.</param>
        public void SearchClick(object sender, RoutedEventArgs e)
        {
            try
            {
                Clear();
                string query = GetCompanyIdentifier();
                string searchString = StringTable.Get(909574713) + Uri.EscapeDataString(query) + StringTable.Get(909574863);
                _serviceCall = new SymbolCallback(RealSearchResults_DownloadStringCompleted);
                GetWebClient().DownloadStringAsync(new Uri(searchString));
                AppUtilities.ShowBusyIndicator();
            }
            catch (NotSupportedException) { }
        }

        /// <summary>
        /// In case the user writes a name instead of an Id, we match it with the Id
        /// </summary>
        /// <returns>The company identifier.</returns>
        private string GetCompanyIdentifier()
        {
            string query = GamePages.Instance().searchBox.Text;
            if (query == StringTable.Get(909586859))
            {
                return query;
            }
            if (query.Contains(StringTable.Get(909586859)) || query.Contains(StringTable.Get(909580516)) ||
                query.Contains(StringTable.Get(909580525)) || query.Contains(StringTable.Get(909580427)))
            {
                foreach(var kv in CurrencyRegistry.currencyNames)
                   {
                    if (kv.Value.ToUpper() == query.Trim().ToUpper()) 
                        {
                        return kv.Key + StringTable.Get(909586900); 
                    }
                }
            }
            return query;
        }

        /// <summary>
        /// Returns results in a text format
        /// </summary>
        public string ToShareText()
        {
            string output = String.Empty;
            int position = 1;
            string lineFormat = StringTable.Get(909574790);

            // Title
            string writeLine = String.Format(lineFormat, StringTable.Get(909575506)
                                                       , LocalizedStrings.NameHeader()
                                                       , LocalizedStrings.ValueHeader()
                                                       , LocalizedStrings.HoldingsHeader()
                                                       , LocalizedStrings.TotalHeader()
                                                       , LocalizedStrings.Space());
            
            output += writeLine + "<br />";

            foreach (StockItem item in this.Items)
            {

                string index = position++.ToString(StringTable.Get(909583487), Palette.currentNumberFormat);

                writeLine = String.Format(lineFormat, index, item.StockName,
                                                      item.ActualPrice,
                                                      item.NumberOfStock,
                                                      item.GetLots().ToString(StringTable.Get(909583487), Palette.currentNumberFormat),
                                                      StringTable.Get(909575512));

                output += writeLine + "<br />";
            }
            return output;
        }
    }
}
