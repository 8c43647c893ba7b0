using System;
using System.Linq;
using System.Xml.Linq;
using TheStockGame.TheStockGameServiceReference;
using TheStockGame.Utilities;

/// <summary>
/// Loads stock quotes and currency rates.
/// </summary>
public sealed class StockQuoteLoader
{
    #region Fields

    /// <summary>
    /// The number of stocks asked for in one query.
    /// </summary>
    private const int BatchSize = 300;

    /// <summary>
    /// The minimal time between two queries.
    /// </summary>
    private const int QueryMilliSecondLimit = 1000;

    /// <summary>
    /// The number of query attempts.
    /// </summary>
    private const int QueryAttemptLimit = 20;

    /// <summary>
    /// How long a cached currency rate stays valid.
    /// </summary>
    private const double CurrencyCacheMilliSeconds = 600000d;

    /// <summary>
    /// The highest value accepted from the server.
    /// </summary>
    private const double PriceLimit = 5e+06;

    /// <summary>
    /// Gets or sets the last date and time the service was acceessed.
    /// </summary>
    private DateTime dateTimeLastAccessed = DateTime.Now;

    /// <summary>
    /// The Original List
    /// </summary>
    private System.Collections.Generic.List<TinyStock> originalList;

    /// <summary>
    /// The Working List
    /// </summary>
    private System.Collections.Generic.List<TinyStock> workingList;

    /// <summary>
    /// The currencyConversionHashTable
    /// </summary>
    private static System.Collections.Generic.Dictionary<string, Pair<DateTime, double>> currencyConversionHashTable;

    /// <summary>
    /// The Listing Index
    /// </summary>
    private int listingIndex;

    /// <summary>
    /// The lastSymbol.
    /// </summary>
    private static string lastSymbol;

    /// <summary>
    /// The callback for the loaded quotes.
    /// </summary>
    private TinyStockListCallback completedCallback;

    /// <summary>
    /// The callback for the currency rates.
    /// </summary>
    private PriceHistoryCallback ratesCallback;

    /// <summary>
    /// Our ExtractedDatas.
    /// </summary>
    private System.Collections.Generic.List<object> storedObjects;
    #endregion

    #region Construction
    /// <summary>
    /// Initializes a new instance of the <see cref="StockQuoteLoader" /> class.
    /// </summary>
    public StockQuoteLoader()
    {
        this.storedObjects = null;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Gets the last date and time the service was acceessed.
    /// </summary>
    /// <returns>The last date and time the service was acceessed.</returns>
    public DateTime GetLastRequestTime()
    {
        return this.dateTimeLastAccessed;
    }

    /// <summary>
    /// Sets the last date and time the service was acceessed.
    /// </summary>
    /// <param name="value">The last date and time the service was acceessed.</param>
    public void SetLastRequestTime(DateTime value)
    {
        this.dateTimeLastAccessed = value;
    }

    /// <summary>
    /// Gets the Original List
    /// </summary>
    /// <returns>The Original List</returns>
    public System.Collections.Generic.List<TinyStock> GetStocks()
    {
        return this.originalList;
    }

    /// <summary>
    /// Sets the Original List
    /// </summary>
    /// <param name="value">The Original List</param>
    public void SetStocks(System.Collections.Generic.List<TinyStock> value)
    {
        this.originalList = value;
    }

    /// <summary>
    /// Gets the Working List
    /// </summary>
    /// <returns>The Working List</returns>
    public System.Collections.Generic.List<TinyStock> GetPendingBatch()
    {
        return this.workingList;
    }

    /// <summary>
    /// Sets the Working List
    /// </summary>
    /// <param name="value">The Working List</param>
    public void SetPendingBatch(System.Collections.Generic.List<TinyStock> value)
    {
        this.workingList = value;
    }

    /// <summary>
    /// Gets the Currency Conversion Hash Table
    /// </summary>
    /// <returns>the Currency Conversion Hash Table</returns>
    public static System.Collections.Generic.Dictionary<string, Pair<DateTime, double>> GetConversionCache()
    {
        return StockQuoteLoader.currencyConversionHashTable;
    }

    /// <summary>
    /// Sets the Currency Conversion Hash Table
    /// </summary>
    /// <param name="value">the Currency Conversion Hash Table</param>
    public static void SetConversionCache(System.Collections.Generic.Dictionary<string, Pair<DateTime, double>> value)
    {
        StockQuoteLoader.currencyConversionHashTable = value;
    }

    /// <summary>
    /// Gets the LastSymbol
    /// </summary>
    /// <returns>The last symbol</returns>
    public static string GetLastLogContext()
    {
        return StockQuoteLoader.lastSymbol;
    }

    /// <summary>
    /// Sets the LastSymbol
    /// </summary>
    /// <param name="value">The last symbol</param>
    public static void SetLastLogContext(string value)
    {
        StockQuoteLoader.lastSymbol = value;
    }

    /// <summary>
    /// Gets our Failure Instance
    /// </summary>
    /// <returns>our Failure Instance</returns>
    public TinyStockListCallback GetCompletedCallback()
    {
        return this.completedCallback;
    }

    /// <summary>
    /// Sets our Failure Instance
    /// </summary>
    /// <param name="value">our Failure Instance</param>
    public void SetCompletedCallback(TinyStockListCallback value)
    {
        this.completedCallback = value;
    }

    /// <summary>
    /// Gets our Success Instance
    /// </summary>
    /// <returns>our Success Instance</returns>
    public PriceHistoryCallback GetRatesCallback()
    {
        return this.ratesCallback;
    }

    /// <summary>
    /// Sets our Success Instance
    /// </summary>
    /// <param name="value">our Success Instance</param>
    public void SetRatesCallback(PriceHistoryCallback value)
    {
        this.ratesCallback = value;
    }

    /// <summary>
    /// Gets our Extracted Datas.
    /// </summary>
    /// <returns>our Extracted Datas.</returns>
    public System.Collections.Generic.List<object> GetExtraItems()
    {
        return this.storedObjects;
    }

    /// <summary>
    /// Sets our Extracted Datas.
    /// </summary>
    /// <param name="value">our Extracted Datas.</param>
    public void SetExtraItems(System.Collections.Generic.List<object> value)
    {
        this.storedObjects = value;
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Starts loading the currency rates.
    /// </summary>
    /// <param name="success">The success callback.</param>
    public void InitializeWithCallback(PriceHistoryCallback success)
    {
        this.SetRatesCallback(success);
        this.SetCompletedCallback(null);

        SetConversionCache(new System.Collections.Generic.Dictionary<string, Pair<DateTime, double>>());

        this.SetStocks(new System.Collections.Generic.List<TinyStock>());
        foreach (System.Collections.Generic.KeyValuePair<string, string> currency in CurrencyRegistry.currencyNames)
        {
            TinyStock stock = new TinyStock();
            stock.Symbol = currency.Key + StringTable.Get(909583992);
            TinyStock tinyStock = stock;
            this.GetStocks().Add(tinyStock);
        }

        this.StartBatches();
    }

    /// <summary>
    /// Initializes the symbols.
    /// </summary>
    /// <param name="symbols">The symbols to use.</param>
    /// <param name="instance">The instance to use.</param>
    /// <returns>The newly initialized list of stocks.</returns>
    public System.Collections.Generic.List<TinyStock> RefreshQuotes(System.Collections.Generic.List<TinyStock> symbols, TinyStockListCallback instance)
    {
        this.SetStocks(symbols);
        this.SetCompletedCallback(instance);

        if (GetConversionCache() == null)
        {
            currencyConversionHashTable = new System.Collections.Generic.Dictionary<string, Pair<DateTime, double>>();
            this.StartBatches();
            return null;
        }

        return this.StartBatches();
    }

    /// <summary>
    /// Initializes the symbols.
    /// </summary>
    /// <returns>The newly initialized list of stocks.</returns>
    public System.Collections.Generic.List<TinyStock> StartBatches()
    {
        if (this.GetStocks().Count == 0)
        {
            this.GetCompletedCallback()(this.GetStocks());
            return this.GetStocks();
        }

        this.listingIndex = 0;

        return this.QueryNextBatch();
    }

    /// <summary>
    /// Queries the next batch of stocks.
    /// </summary>
    /// <returns>The newly initialized list of stocks.</returns>
    private System.Collections.Generic.List<TinyStock> QueryNextBatch()
    {
        while (this.listingIndex < this.GetStocks().Count)
        {
            try
            {
                int limit = this.listingIndex + BatchSize > this.GetStocks().Count ? this.GetStocks().Count - this.listingIndex : BatchSize;
                this.SetPendingBatch(this.GetStocks().GetRange(this.listingIndex, limit));
                this.listingIndex = this.listingIndex + BatchSize;
                if (this.GetPendingBatch().Count > 0)
                {
                    this.DownloadRates();
                }

                return null;
            }
            catch (System.Reflection.TargetInvocationException exception)
            {
                LogWriter.Log(exception.ToString());
                this.GetCompletedCallback()(null);
                continue;
            }
            catch (Exception exception)
            {
                LogWriter.Log(exception.ToString());
                throw;
            }
        }

        if (this.GetCompletedCallback() != null)
        {
            this.GetCompletedCallback()(this.GetStocks());
        }
        else if (this.GetRatesCallback() != null)
        {
            this.GetStocks().ForEach(Instantiate);
            this.GetRatesCallback()(GetConversionCache());
        }

        return this.GetStocks();
    }
    #endregion

    #region Private Methods

    /// <summary>
    /// Performs the async call.
    /// </summary>
    public void DownloadRates()
    {
        try
        {
            string join = string.Join(StringTable.Get(909586020), this.GetPendingBatch().Select(stock => Symbolize(stock)).ToArray());
            join = this.Sanitize(join);
            if (join.Length < 2)
            {
                return;
            }

            string queryString = string.Format(StringTable.Get(909585938), join);
            int counter = 0;
            bool trying = false;

            do
            {
                try
                {
                    TimeSpan difference = DateTime.Now - this.dateTimeLastAccessed;
                    if ((QueryMilliSecondLimit - difference.TotalMilliseconds) > 0)
                    {
                        System.Threading.Thread.Sleep(QueryMilliSecondLimit - (int)difference.TotalMilliseconds);
                    }

                    System.Net.WebClient webClient = new System.Net.WebClient();
                    webClient.DownloadStringCompleted += this.HandleGetResponseCallback;
                    webClient.DownloadStringAsync(new Uri(queryString));
                    this.dateTimeLastAccessed = DateTime.Now;

                    return;
                }
                catch (System.Net.WebException exception)
                {
                    LogWriter.Log(exception.ToString());
                    trying = true;
                }
                catch (System.IO.IOException exception)
                {
                    LogWriter.Log(exception.ToString());
                    trying = true;
                }
                catch (ArgumentNullException exception)
                {
                    LogWriter.Log(exception.ToString());
                    trying = true;
                }
                catch (System.Xml.XmlException exception)
                {
                    LogWriter.Log(exception.ToString());
                    trying = true;
                }
                catch (System.ObjectDisposedException exception)
                {
                    LogWriter.Log(exception.ToString());
                    trying = true;
                }
                catch (System.InvalidOperationException exception)
                {
                    LogWriter.Log(exception.ToString());
                    trying = true;
                }
                catch (ArgumentException exception)
                {
                    LogWriter.Log(exception.ToString());
                    trying = true;
                }
                catch (Exception exception)
                {
                    LogWriter.Log(exception.ToString());
                    throw;
                }

                if (counter >= QueryAttemptLimit)
                {
                    this.ReportFailure();
                    return;
                }

                this.dateTimeLastAccessed = DateTime.Now;

                if (!trying)
                {
                    break;
                }
            }
            while (counter++ < QueryAttemptLimit);
        }
        catch (Exception exception)
        {
            LogWriter.Log(exception.ToString());
            throw;
        }
    }

    /// <summary>
    /// Sanitizes the specified query string.
    /// </summary>
    /// <param name="queryString">The query string.</param>
    /// <returns>The query string sanitized.</returns>
    private string Sanitize(string queryString)
    {
        string query = queryString;
        System.Collections.Generic.List<string> workingListInstances = new System.Collections.Generic.List<string>();
        this.GetPendingBatch().ForEach(s => workingListInstances.Add(s.Symbol));
        workingListInstances.ForEach(s => query = query.Replace(s, Constants.OptimizeMark + s + Constants.OptimizeMark));

        return query;
    }

    /// <summary>
    /// Handles the stocks that were queried for.
    /// </summary>
    /// <param name="sender">The call sender.</param>
    /// <param name="e">The string completed event arguments.</param>
    private void HandleGetResponseCallback(object sender, System.Net.DownloadStringCompletedEventArgs e)
    {
        if (e.Error != null)
        {
            this.ReportFailure();
            return;
        }

        System.Xml.Linq.XDocument xdoc;
        try
        {
            xdoc = System.Xml.Linq.XDocument.Parse(e.Result);
        }
        catch (System.Xml.XmlException exception)
        {
            LogWriter.Log(exception.ToString());
            this.ReportFailure();
            return;
        }
        this.HandleStocksResponse(xdoc);
    }

    /// <summary>
    /// Tells the waiting callback that the query failed: the quotes' callback, or the rates' one when rates are loaded.
    /// </summary>
    private void ReportFailure()
    {
        if (this.GetCompletedCallback() != null)
        {
            this.GetCompletedCallback()(null);
        }
        else
        {
            this.GetRatesCallback()(null);
        }
    }

    /// <summary>
    /// Handles the stocks query response.
    /// </summary>
    /// <param name="xdoc">The XML Document containing the stocks values.</param>
    private void HandleStocksResponse(System.Xml.Linq.XDocument xdoc)
    {
        System.Xml.Linq.XElement queryElement = xdoc.Root.Element(StringTable.Get(909586111));
        System.Globalization.NumberFormatInfo noComma = new System.Globalization.NumberFormatInfo();
        noComma.NumberDecimalSeparator = StringTable.Get(909586523);
        try
        {
            if (this.GetPendingBatch().Any(s => this.Extract(queryElement, s, noComma, this.GetExtraItems() != null ? this.GetExtraItems()[this.GetStocks().IndexOf(s)] : null) == null))
            {
                return;
            }
        }
        catch (FormatException exception)
        {
            LogWriter.Log(exception.ToString());
            throw;
        }
        catch (InvalidPageException exception)
        {
            LogWriter.Log(exception.ToString());
            throw;
        }

        this.QueryNextBatch();
    }

    /// <summary>
    /// Extract the values for the given stock.
    /// </summary>
    /// <param name="element">The element with all stocks on it.</param>
    /// <param name="stock">The stock to extract.</param>
    /// <param name="culture">The culture to use.</param>
    /// <param name="extendedData">The instance of objects to extract.</param>
    /// <returns>the tiny stock.</returns>
    private TinyStock Extract(XElement element, TinyStock stock, System.Globalization.NumberFormatInfo culture, object extendedData)
    {
        if (stock.Price < 0.000000001)
        {
            if (!ExtractValue(element, stock, culture, extendedData))
            {
                return null;
            }
        }

        return this.Extract(element, stock, culture);
    }

    /// <summary>
    /// Extract the values for the market currency symbols.
    /// </summary>
    /// <param name="element">The element with all stocks on it.</param>
    /// <param name="stock">The stock to extract.</param>
    /// <param name="culture">The culture to use.</param>
    /// <returns>The extracted Tiny Stock.</returns>
    private TinyStock Extract(XElement element, TinyStock stock, System.Globalization.NumberFormatInfo culture)
    {
        string actualSymbol = CurrencyRegistry.GetCurrencyCode(stock.Symbol);

        if (actualSymbol == StringTable.Get(909586011))
        {
            return stock;
        }

        if (GetConversionCache() == null)
        {
            SetConversionCache(new System.Collections.Generic.Dictionary<string, Pair<DateTime, double>>());
        }

        Pair<DateTime, double> cachedRate;
        if (GetConversionCache().TryGetValue(actualSymbol, out cachedRate))
        {
            if ((DateTime.Now - cachedRate.GetFirst()).TotalMilliseconds < CurrencyCacheMilliSeconds)
            {
                stock.CurrencyConversion = cachedRate.GetSecond();
                return stock;
            }
        }

        try
        {
            string symbolCurrencyQuote = actualSymbol + StringTable.Get(909583992);
            XElement elementMatch = element.Elements(StringTable.Get(909585782)).First(match => (match.Attribute(Constants.DetailQuoteAttributeError) == null) && match.Element(Constants.DetailQuoteSymbol).Value == symbolCurrencyQuote);
            string conversion = elementMatch.Element(StringTable.Get(909586089)).Value;

            cachedRate = new Pair<DateTime, double>();
            cachedRate.SetFirst(DateTime.Now);
            cachedRate.SetSecond(1 / Convert.ToDouble(conversion, culture));
            AppSettings.SetSymbolValue(actualSymbol, cachedRate.GetSecond());
        }
        catch (FormatException)
        {
            ////We have an error in parsing the response from the server
            stock.CurrencyConversion = AppSettings.GetSymbolValue(actualSymbol);
            if (stock.CurrencyConversion == 1)
            {
                ////No symbol to be found
                this.GetCompletedCallback()(null);
                return null;
            }

            cachedRate = new Pair<DateTime, double>();
            cachedRate.SetFirst(DateTime.Now);
            cachedRate.SetSecond(stock.CurrencyConversion);
        }
        catch (InvalidOperationException)
        {
            ////The currency isn't in the lookup table, so we need to look it up from our notice hashtable
            stock.CurrencyConversion = AppSettings.GetSymbolValue(actualSymbol);
            if (stock.CurrencyConversion == 1)
            {
                ////No symbol to be found
                this.GetCompletedCallback()(null);
                return null;
            }
            
            cachedRate = new Pair<DateTime, double>();
            cachedRate.SetFirst(DateTime.Now);
            cachedRate.SetSecond(stock.CurrencyConversion);
        }
        catch (Exception exception)
        {
            LogWriter.Log(exception.ToString());
            this.GetCompletedCallback()(null);
            return null;
        }

        if (cachedRate.GetSecond() > PriceLimit)
        {
            throw new InvalidPageException(StringTable.Get(909585691));
        }

        stock.CurrencyConversion = cachedRate.GetSecond();

        if (GetConversionCache().ContainsKey(actualSymbol))
        {
            GetConversionCache()[actualSymbol] = cachedRate;
        }
        else
        {
            GetConversionCache().Add(actualSymbol, cachedRate);
        }

        return stock;
    }

    /// <summary>
    /// Extracts the value for the given stock
    /// </summary>
    /// <param name="element">The XElement to use.</param>
    /// <param name="stock">The stock to use.</param>
    /// <param name="culture">The number to use.</param>
    /// <param name="extendedData">The extended data to fill, or null.</param>
    /// <returns>The The value for the given stock</returns>
    private static bool ExtractValue(XElement element, TinyStock stock, System.Globalization.NumberFormatInfo culture, object extendedData)
    {
        XElement xElement = null;

        try
        {
            xElement = element.Elements(StringTable.Get(909585782)).First(match => (match.Attribute(Constants.DetailQuoteAttributeError) == null) && match.Element(Constants.DetailQuoteSymbol).Value == stock.Symbol);
            double val = Convert.ToDouble(xElement.Element(StringTable.Get(909585762)).Value, culture);
            if (val > PriceLimit)
            {
                throw new InvalidPageException(StringTable.Get(909585691));
            }

            stock.Price = val;

            if (extendedData != null)
            {
                PopulateModel(extendedData, xElement);
            }

            ////Indices and extended quotes carry a change
            if (stock.Symbol[0] == '^' || extendedData != null)
            {
                try
                {
                    stock.Change = Convert.ToDouble(xElement.Element(StringTable.Get(909586754)).Value, culture);
                }
                catch (FormatException)
                {
                    ////No Change in display goes unmeasure!
                    stock.Change = 0.0;
                }

                try
                {
                    stock.PercentChange = xElement.Element(StringTable.Get(909586767)).Value;

                    if (stock.PercentChange == StringTable.Get(909578583))
                    {
                        stock.PercentChange = string.Empty;
                    }
                }
                catch (FormatException)
                {
                    ////No Change in display goes unmeasure!
                    stock.PercentChange = string.Empty;
                }
            }
        }
        catch (Exception exception)
        {
            LogWriter.Log(exception.ToString());
            LogWriter.Log(StringTable.Get(909578589) + StockQuoteLoader.GetLastLogContext());
            LogWriter.Log(StringTable.Get(909578610) + stock.ToString());

            ////No match means we have an error.
            stock.Price = 0.0;

            return true;
        }

        return true;
    }

    /// <summary>
    /// Populates the model.
    /// </summary>
    /// <param name="extendedData">The extended data to fill.</param>
    /// <param name="xElement">The x element.</param>
    private static void PopulateModel(object extendedData, XElement xElement)
    {
        Type type = extendedData.GetType();
        System.Reflection.FieldInfo[] fields = type.GetFields();

        foreach (System.Reflection.FieldInfo field in fields)
        {
            try
            {
                field.GetValue(extendedData);
                string value = xElement.Element(field.Name).Value;
                field.SetValue(extendedData, value);
            }
            catch (Exception exception)
            {
                LogWriter.Log(exception.ToString());
            }
        }
    }

    /// <summary>
    /// Instantiates the new currency conversion.
    /// </summary>
    /// <param name="s">The stock information.</param>
    private static void Instantiate(TinyStock s)
    {
        string symbol = s.Symbol.Replace(StringTable.Get(909583992), string.Empty);
        if (symbol != StringTable.Get(909586011) && s.Price > 0.000000001)
        {
            Pair<DateTime, double> cachedRate = new Pair<DateTime, double>(DateTime.Now, 1 / s.Price);
            GetConversionCache().Add(symbol, cachedRate);
        }
    }

    /// <summary>
    /// Symbolizes the specified stock.
    /// </summary>
    /// <param name="stock">The tiny stock to Symbolize.</param>
    /// <returns>The Symbolized value.</returns>
    private static string Symbolize(TinyStock stock)
    {
        return StringTable.Get(909586046) + stock.Symbol + StringTable.Get(909586046);
    }
    #endregion
}
