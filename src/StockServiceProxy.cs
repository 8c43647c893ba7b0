/*
 * Wraps the backend's asynchronous client in one shared instance and turns each of its completion
 * events into a call of a delegate the caller supplies. Most public requests follow the same
 * steps. They show the busy indicator, store the caller's delegate in a field kept for that
 * operation, and start the async call. The matching Completed handler, wired once in the
 * constructor, hides the indicator, shows a localized error box on failure and passes either the
 * result or a fallback value to the stored delegate. Each operation keeps only one delegate slot,
 * so overlapping calls of the same operation report every completion to the delegate set last.
 * Price loading runs through LoadPrices, PricesReceived, CommodityPricesReceived and
 * PriceAndCurrencyFactorCompleted, which share the list fields that LoadPrices fills.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using TheStockGameServiceReference = TheStockGame.TheStockGameServiceReference;

/// <summary>
/// Singleton communicating with the game backend.
/// </summary>
public sealed class StockServiceProxy : IDisposable {

    /// <summary>
    /// Runs once before the type is first used, so GetInstance returns an instance whose events are
    /// already wired. SetInstance is private and this is its only caller.
    /// </summary>
    static StockServiceProxy() {
        SetInstance(new StockServiceProxy());
    }

    /// <summary>
    /// Private constructor 
    /// </summary>
    private StockServiceProxy() {
        // The client is created once and its Completed events are subscribed only here, so each
        // response goes to exactly one private handler for the life of the instance.
        // StocksCompleted feeds UserStocksCompleted and RankCompleted feeds RankUserCompleted,
        // whose names differ from their events.
        theStockGameService = new TheStockGameServiceReference.TheStockGameServiceClient();
        theStockGameService.AvailableCompleted += new EventHandler<TheStockGameServiceReference.AvailableCompletedEventArgs>(this.AvailableCompleted);
        theStockGameService.CreateNewUserCompleted += new EventHandler<TheStockGameServiceReference.CreateNewUserCompletedEventArgs>(this.CreateNewUserCompleted);
        theStockGameService.CreateNewUserEMailCompleted += new EventHandler<TheStockGameServiceReference.CreateNewUserEMailCompletedEventArgs>(this.CreateNewUserEMailCompleted);
        theStockGameService.DeleteUserCompleted += new EventHandler<TheStockGameServiceReference.DeleteUserCompletedEventArgs>(this.DeleteUserCompleted);
        theStockGameService.CheckUserNameExistsCompleted += new EventHandler<TheStockGameServiceReference.CheckUserNameExistsCompletedEventArgs>(this.CheckUserNameExistsCompleted);
        theStockGameService.CheckUserCompleted += new EventHandler<TheStockGameServiceReference.CheckUserCompletedEventArgs>(this.CheckUserCompleted);
        theStockGameService.PriceAndCurrencyFactorCompleted += new EventHandler<TheStockGameServiceReference.PriceAndCurrencyFactorCompletedEventArgs>(this.PriceAndCurrencyFactorCompleted);
        theStockGameService.StocksCompleted += new EventHandler<TheStockGameServiceReference.StocksCompletedEventArgs>(this.UserStocksCompleted);
        theStockGameService.LeaderBoardCompleted += new EventHandler<TheStockGameServiceReference.LeaderBoardCompletedEventArgs>(this.LeaderBoardCompleted);
        theStockGameService.RankCompleted += new EventHandler<TheStockGameServiceReference.RankCompletedEventArgs>(this.RankUserCompleted);
        theStockGameService.CashCompleted += new EventHandler<TheStockGameServiceReference.CashCompletedEventArgs>(this.CashCompleted);
        theStockGameService.BuyLongCompleted += new EventHandler<TheStockGameServiceReference.BuyLongCompletedEventArgs>(this.BuyLongCompleted);
        theStockGameService.BuyCommodityCompleted += new EventHandler<TheStockGameServiceReference.BuyCommodityCompletedEventArgs>(this.BuyCommodityCompleted);
        theStockGameService.SellCompleted += new EventHandler<TheStockGameServiceReference.SellCompletedEventArgs>(this.SellCompleted);
        theStockGameService.SellCommodityCompleted += new EventHandler<TheStockGameServiceReference.SellCommodityCompletedEventArgs>(this.SellCommodityCompleted);
        theStockGameService.HistoryCompleted += new EventHandler<TheStockGameServiceReference.HistoryCompletedEventArgs>(this.HistoryCompleted);
        theStockGameService.InfoCompleted += new EventHandler<TheStockGameServiceReference.InfoCompletedEventArgs>(this.InfoCompleted);
        theStockGameService.PasswortRecoveryCompleted += new EventHandler<TheStockGameServiceReference.PasswortRecoveryCompletedEventArgs>(this.PasswortRecoveryCompleted);
        theStockGameService.SetEMailCompleted += new EventHandler<TheStockGameServiceReference.SetEMailCompletedEventArgs>(this.SetEMailCompleted);
        theStockGameService.GetEMailCompleted += new EventHandler<TheStockGameServiceReference.GetEMailCompletedEventArgs>(this.GetEMailCompleted);
        theStockGameService.IndexListCompleted += new EventHandler<TheStockGameServiceReference.IndexListCompletedEventArgs>(this.IndexListCompleted);
        theStockGameService.CommoditiesCompleted += new EventHandler<TheStockGameServiceReference.CommoditiesCompletedEventArgs>(this.CommoditiesCompleted);
        theStockGameService.Stocks4IndexCompleted += new EventHandler<TheStockGameServiceReference.Stocks4IndexCompletedEventArgs>(this.Stocks4IndexCompleted);
        theStockGameService.ServerInfoCompleted += new EventHandler<TheStockGameServiceReference.ServerInfoCompletedEventArgs>(this.ServerInfoCompleted);
    }

    /// <summary>
    /// Assigned by the static constructor before any member can be reached, so it is set whenever
    /// GetInstance runs.
    /// </summary>
    private static StockServiceProxy instance;

    /// <summary>
    /// Returns the instance of this Singleton.
    /// </summary>
    /// <returns>The singleton of this class.</returns>
    public static StockServiceProxy GetInstance() {
        // Returns the same object on every call. Every caller therefore shares the delegate slots
        // and price lists of this one instance.
        return instance;
    }

    private static void SetInstance(StockServiceProxy value) {
        instance = value;
    }

    /// <summary>
    /// Client of the backend service.
    /// </summary>
    private readonly TheStockGameServiceReference.TheStockGameServiceClient theStockGameService;

    /// <summary>
    /// LoadPrices and FetchHistoryMap each replace this with a new loader, so a second request of
    /// either kind drops the reference to the loader of the first.
    /// </summary>
    private StockQuoteLoader quoteLoader = null;

    /// <summary>
    /// Created only when a price batch contains symbols starting with '|', for the second pricing
    /// stage started in PricesReceived.
    /// </summary>
    private StockQuoteFetcher commodityFetcher = null;

    /// <summary>
    /// Each delegate field below holds the callback of the latest request of one operation and is
    /// read by that operation's completion handler. buyHandler and sellHandler are each shared by
    /// the stock and commodity variants. priceHandler is shared by every LoadPrices caller,
    /// including RequestPrices and FetchIndices.
    /// </summary>
    private PriceCallback availableHandler = null;

    private UserCallback createUserHandler = null;

    private UserLoadedCallback createUserEmailHandler = null;

    private BoolResultCallback deleteUserHandler = null;

    private FlagCallback checkNameHandler = null;

    private UserSavedCallback checkUserHandler = null;

    /// <summary>
    /// Receives the final price list from PricesReceived, CommodityPricesReceived or
    /// PriceAndCurrencyFactorCompleted. While FetchIndices runs, this field holds IndicesReceived.
    /// </summary>
    private TinyStockListCallback priceHandler = null;

    private StockListTotalCallback stocksHandler = null;

    private LeaderBoardCallback leaderBoardHandler = null;

    private IntCallback rankHandler = null;

    private PriceHistoryCallback historyMapHandler = null;

    private OptionalPriceCallback cashHandler = null;

    private OptionalGoalCallback buyHandler = null;

    private OptionalValueCallback sellHandler = null;

    private DateSumListCallback historyHandler = null;

    private TinyStockBatchCallback indicesHandler = null;

    private StringListCallback infoHandler = null;

    private BoolCallback passwordRecoveryHandler = null;

    private FlagChangedCallback setEMailHandler = null;

    private StringCallback getEMailHandler = null;

    private NameListCallback indexListHandler = null;

    private NestedTableCallback commoditiesHandler = null;

    private SymbolListCallback stocks4IndexHandler = null;

    private TextCallback serverInfoHandler = null;

    public StockQuoteLoader GetQuoteLoader() {
        return quoteLoader;
    }

    public void SetQuoteLoader(StockQuoteLoader value) {
        quoteLoader = value;
    }

    internal StockQuoteFetcher GetCommodityFetcher() {
        return commodityFetcher;
    }

    internal void SetCommodityFetcher(StockQuoteFetcher value) {
        commodityFetcher = value;
    }

    /// <summary>
    /// These public accessors let other code read or swap a pending callback. A setter called
    /// between a request and its completion redirects that completion to the new delegate.
    /// </summary>
    public PriceCallback GetAvailableHandler() {
        return availableHandler;
    }

    public void SetAvailableHandler(PriceCallback value) {
        availableHandler = value;
    }

    public UserCallback GetCreateUserHandler() {
        return createUserHandler;
    }

    public void SetCreateUserHandler(UserCallback value) {
        createUserHandler = value;
    }

    public UserLoadedCallback GetCreateUserEmailHandler() {
        return createUserEmailHandler;
    }

    public void SetCreateUserEmailHandler(UserLoadedCallback value) {
        createUserEmailHandler = value;
    }

    public BoolResultCallback GetDeleteUserHandler() {
        return deleteUserHandler;
    }

    public void SetDeleteUserHandler(BoolResultCallback value) {
        deleteUserHandler = value;
    }

    public FlagCallback GetCheckNameHandler() {
        return checkNameHandler;
    }

    public void SetCheckNameHandler(FlagCallback value) {
        checkNameHandler = value;
    }

    public UserSavedCallback GetCheckUserHandler() {
        return checkUserHandler;
    }

    public void SetCheckUserHandler(UserSavedCallback value) {
        checkUserHandler = value;
    }

    public TinyStockListCallback GetPriceHandler() {
        return priceHandler;
    }

    public void SetPriceHandler(TinyStockListCallback value) {
        priceHandler = value;
    }

    public StockListTotalCallback GetStocksHandler() {
        return stocksHandler;
    }

    public void SetStocksHandler(StockListTotalCallback value) {
        stocksHandler = value;
    }

    public LeaderBoardCallback GetLeaderBoardHandler() {
        return leaderBoardHandler;
    }

    public void SetLeaderBoardHandler(LeaderBoardCallback value) {
        leaderBoardHandler = value;
    }

    public IntCallback GetRankHandler() {
        return rankHandler;
    }

    public void SetRankHandler(IntCallback value) {
        rankHandler = value;
    }

    public PriceHistoryCallback GetHistoryMapHandler() {
        return historyMapHandler;
    }

    public void SetHistoryMapHandler(PriceHistoryCallback value) {
        historyMapHandler = value;
    }

    public OptionalPriceCallback GetCashHandler() {
        return cashHandler;
    }

    public void SetCashHandler(OptionalPriceCallback value) {
        cashHandler = value;
    }

    public OptionalGoalCallback GetBuyHandler() {
        return buyHandler;
    }

    public void SetBuyHandler(OptionalGoalCallback value) {
        buyHandler = value;
    }

    public OptionalValueCallback GetSellHandler() {
        return sellHandler;
    }

    public void SetSellHandler(OptionalValueCallback value) {
        sellHandler = value;
    }

    public DateSumListCallback GetHistoryHandler() {
        return historyHandler;
    }

    public void SetHistoryHandler(DateSumListCallback value) {
        historyHandler = value;
    }

    public TinyStockBatchCallback GetIndicesHandler() {
        return indicesHandler;
    }

    public void SetIndicesHandler(TinyStockBatchCallback value) {
        indicesHandler = value;
    }

    public StringListCallback GetInfoHandler() {
        return infoHandler;
    }

    public void SetInfoHandler(StringListCallback value) {
        infoHandler = value;
    }

    public BoolCallback GetPasswordRecoveryHandler() {
        return passwordRecoveryHandler;
    }

    public void SetPasswordRecoveryHandler(BoolCallback value) {
        passwordRecoveryHandler = value;
    }

    public FlagChangedCallback GetSetEMailHandler() {
        return setEMailHandler;
    }

    public void SetSetEMailHandler(FlagChangedCallback value) {
        setEMailHandler = value;
    }

    public StringCallback GetGetEMailHandler() {
        return getEMailHandler;
    }

    public void SetGetEMailHandler(StringCallback value) {
        getEMailHandler = value;
    }

    public NameListCallback GetIndexListHandler() {
        return indexListHandler;
    }

    public void SetIndexListHandler(NameListCallback value) {
        indexListHandler = value;
    }

    public NestedTableCallback GetCommoditiesHandler() {
        return commoditiesHandler;
    }

    public void SetCommoditiesHandler(NestedTableCallback value) {
        commoditiesHandler = value;
    }

    public SymbolListCallback GetStocks4IndexHandler() {
        return stocks4IndexHandler;
    }

    public void SetStocks4IndexHandler(SymbolListCallback value) {
        stocks4IndexHandler = value;
    }

    public TextCallback GetServerInfoHandler() {
        return serverInfoHandler;
    }

    public void SetServerInfoHandler(TextCallback value) {
        serverInfoHandler = value;
    }

    /// <summary>
    /// Sentinel to check if backend is available.
    /// </summary>
    /// <param name="callback">Receives the result of the sentinel.</param>
    public void FetchAvailable(PriceCallback callback) {
        // The app version is sent with the availability request, and the completion hands the
        // backend's double result to the callback.
        AppUtilities.ShowBusyIndicator();
        SetAvailableHandler(callback);
        theStockGameService.AvailableAsync(AppUtilities.GetAppVersion());
    }

    private void AvailableCompleted(object sender, TheStockGameServiceReference.AvailableCompletedEventArgs e) {
        AppUtilities.HideBusyIndicator();
        // -1 is what the callback receives when the request failed.
        double available = -1d;
        if(e.Error != null) {
            MessageBox.Show(LocalizedStrings.GetErrorMessage());
        } else {
            available = e.Result;
        }
        // Called on both branches, after the modal error box is closed on failure, so the callback
        // runs once per response.
        GetAvailableHandler()(available);
    }

    public void CreateNewUser(string userName, string authorization, UserCallback callback) {
        AppUtilities.ShowBusyIndicator();
        SetCreateUserHandler(callback);
        // The push channel URI is sent only when both auto-refresh and notifications are enabled;
        // otherwise an empty string is sent. For example, auto-refresh on and notifications off
        // sends an empty string. The language is the two-letter ISO code of
        // Palette.currentCulture.
        string channelUri = AppSettings.GetAutoRefresh() && AppSettings.GetNotificationsEnabled() ? AppSettings.GetPushChannelUri() : string.Empty;
        theStockGameService.CreateNewUserAsync(userName, authorization, channelUri, Palette.currentCulture.TwoLetterISOLanguageName);
    }

    private void CreateNewUserCompleted(object sender, TheStockGameServiceReference.CreateNewUserCompletedEventArgs e) {
        AppUtilities.HideBusyIndicator();
        TheStockGameServiceReference.User user = null;
        if(e.Error != null) {
            MessageBox.Show(LocalizedStrings.GetErrorMessage());
        } else {
            user = e.Result;
        }
        // user stays null on failure, so the callback receives null.
        GetCreateUserHandler()(user);
    }

    public void CreateNewUserEmail(string userName, string authorization, string email, UserLoadedCallback callback) {
        AppUtilities.ShowBusyIndicator();
        SetCreateUserEmailHandler(callback);
        // Same channel URI rule as CreateNewUser; the e-mail address is the last argument of the
        // request.
        string channelUri = AppSettings.GetAutoRefresh() && AppSettings.GetNotificationsEnabled() ? AppSettings.GetPushChannelUri() : string.Empty;
        theStockGameService.CreateNewUserEMailAsync(userName, authorization, channelUri, Palette.currentCulture.TwoLetterISOLanguageName, email);
    }

    private void CreateNewUserEMailCompleted(object sender, TheStockGameServiceReference.CreateNewUserEMailCompletedEventArgs e) {
        AppUtilities.HideBusyIndicator();
        TheStockGameServiceReference.User user = null;
        if(e.Error != null) {
            MessageBox.Show(LocalizedStrings.GetErrorMessage());
        } else {
            user = e.Result;
        }
        GetCreateUserEmailHandler()(user);
    }

    public void DeleteUser(string userName, string authorization, BoolResultCallback callback) {
        AppUtilities.ShowBusyIndicator();
        SetDeleteUserHandler(callback);
        theStockGameService.DeleteUserAsync(userName, authorization);
    }

    private void DeleteUserCompleted(object sender, TheStockGameServiceReference.DeleteUserCompletedEventArgs e) {
        AppUtilities.HideBusyIndicator();
        // Failure is reported as false rather than null, the same value the callback gets when the
        // backend returns false.
        bool? deleted = false;
        if(e.Error != null) {
            MessageBox.Show(LocalizedStrings.GetErrorMessage());
        } else {
            deleted = e.Result;
        }
        GetDeleteUserHandler()(deleted);
    }

    public void CheckUserNameExists(string userName, FlagCallback callback) {
        AppUtilities.ShowBusyIndicator();
        SetCheckNameHandler(callback);
        theStockGameService.CheckUserNameExistsAsync(userName);
    }

    private void CheckUserNameExistsCompleted(object sender, TheStockGameServiceReference.CheckUserNameExistsCompletedEventArgs e) {
        AppUtilities.HideBusyIndicator();
        // Null on failure keeps it apart from a true or false answer from the backend.
        bool? exists = null;
        if(e.Error != null) {
            MessageBox.Show(LocalizedStrings.GetErrorMessage());
        } else {
            exists = e.Result;
        }
        GetCheckNameHandler()(exists);
    }

    public void CheckUser(string userName, string authorization, UserSavedCallback callback) {
        AppUtilities.ShowBusyIndicator();
        SetCheckUserHandler(callback);
        // Same channel URI and language rule as CreateNewUser, so every check also refreshes these
        // values on the backend side.
        string channelUri = AppSettings.GetAutoRefresh() && AppSettings.GetNotificationsEnabled() ? AppSettings.GetPushChannelUri() : string.Empty;
        theStockGameService.CheckUserAsync(userName, authorization, channelUri, Palette.currentCulture.TwoLetterISOLanguageName);
    }

    private void CheckUserCompleted(object sender, TheStockGameServiceReference.CheckUserCompletedEventArgs e) {
        AppUtilities.HideBusyIndicator();
        TheStockGameServiceReference.User user = null;
        if(e.Error != null) {
            MessageBox.Show(LocalizedStrings.GetErrorMessage());
        } else {
            user = e.Result;
            // After a successful check, the stored selected tab is raised to user.NROfTrades4Trial
            // when it is lower and left alone otherwise. For example, stored 1 and
            // NROfTrades4Trial 3 gives 3, while stored 5 and 3 keeps 5. This stored value is sent
            // with every buy and sell request.
            if(AppSettings.GetSelectedTab() < user.NROfTrades4Trial) {
                AppSettings.SetSelectedTab(user.NROfTrades4Trial);
            }
        }
        GetCheckUserHandler()(user);
    }

    /// <summary>
    /// Retrieves the current prices and currency factors for the given stocks.
    /// </summary>
    public void RequestPrices(List<TheStockGameServiceReference.Stock> stocks, TinyStockListCallback callback) {
        // The argument is checked before any shared field changes, so a null list leaves the state
        // of an earlier load intact.
        if(stocks == null) {
            throw new ArgumentNullException("stocks", "stocks may not be null.");
        }
        List<TheStockGameServiceReference.TinyStock> tinyStocks = new List<TheStockGameServiceReference.TinyStock>();
        stocks.ForEach(delegate(TheStockGameServiceReference.Stock stock) {
            // Each stock becomes a TinyStock with Price -1, and only symbols starting with '|'
            // keep their CurrencyConversion, while the rest get 1. For example, {"X", conversion
            // 0.9} becomes {"X", -1, 1}. LoadPrices saves the -1 as the fallback price, so a stock
            // the quote source leaves unpriced comes back as -1. Every Symbol must be non-empty
            // because of the [0] index.
            tinyStocks.Add(new TheStockGameServiceReference.TinyStock { Symbol = stock.Symbol, Price = -1, CurrencyConversion = stock.Symbol[0] == '|' ? stock.CurrencyConversion : 1 });
        });
        // Passing no list data type means the quote loader gets no extra-item list.
        LoadPrices(tinyStocks, callback, null);
    }

    public List<double> GetLastPrices() {
        return lastPrices;
    }

    public void SetLastPrices(List<double> value) {
        lastPrices = value;
    }

    public List<TheStockGameServiceReference.TinyStock> GetStockResults() {
        return stockResults;
    }

    public void SetStockResults(List<TheStockGameServiceReference.TinyStock> value) {
        stockResults = value;
    }

    public List<TheStockGameServiceReference.TinyStock> GetStocksToPrice() {
        return stocksToPrice;
    }

    public void SetStocksToPrice(List<TheStockGameServiceReference.TinyStock> value) {
        stocksToPrice = value;
    }

    public List<TheStockGameServiceReference.TinyStock> GetCommodities() {
        return commodities;
    }

    public void SetCommodities(List<TheStockGameServiceReference.TinyStock> value) {
        commodities = value;
    }

    /// <summary>
    /// Holds the original prices of stocksToPrice by index, captured before they are zeroed. It is
    /// set to null when PricesReceived or CommodityPricesReceived finishes.
    /// </summary>
    private List<double> lastPrices = null;

    /// <summary>
    /// The exact list passed to LoadPrices; CommodityPricesReceived hands this reference to the
    /// callback.
    /// </summary>
    private List<TheStockGameServiceReference.TinyStock> stockResults = null;

    /// <summary>
    /// Non-commodity entries of the current batch in input order; this is the list the quote loader
    /// prices.
    /// </summary>
    private List<TheStockGameServiceReference.TinyStock> stocksToPrice = null;

    /// <summary>
    /// Entries whose symbol starts with '|', priced after the stocks.
    /// </summary>
    private List<TheStockGameServiceReference.TinyStock> commodities = null;

    /// <summary>
    /// Retrieves the current prices and currency factors for the given tiny stocks.
    /// </summary>
    public void LoadPrices(List<TheStockGameServiceReference.TinyStock> stocks, TinyStockListCallback callback, Type listDataType) {
        AppUtilities.ShowBusyIndicator();
        // Creates a new loader per call. When listDataType is given, the loader also gets an empty
        // extra-item list, which is filled below.
        SetQuoteLoader(new StockQuoteLoader());
        if(listDataType != null) {
            GetQuoteLoader().SetExtraItems(new List<object>());
        }
        //stocks to be retrieved
        SetStockResults(stocks);
        SetStocksToPrice(new List<TheStockGameServiceReference.TinyStock>());
        SetCommodities(new List<TheStockGameServiceReference.TinyStock>());
        // Null entries are skipped and land in neither list, but they stay in stockResults. Each
        // non-null entry needs a non-empty Symbol.
        foreach(TheStockGameServiceReference.TinyStock tinyStock in stocks) {
            if(tinyStock != null) {
                // For example, [A, |B, C] gives stocksToPrice [A, C] and commodities [|B].
                if(tinyStock.Symbol[0] == '|') {
                    GetCommodities().Add(tinyStock);
                } else {
                    GetStocksToPrice().Add(tinyStock);
                }
            }
        }
        //keep original price; server overrides it with prices for last close
        SetLastPrices(new List<double>());
        // Walks stocksToPrice in order so that lastPrices[i] matches stocksToPrice[i].
        // PricesReceived depends on this index pairing.
        for(int i = 0; i < GetStocksToPrice().Count; ++i) {
            GetLastPrices().Add(GetStocksToPrice()[i].Price);
            // The objects in stocksToPrice are the same instances held in stockResults, so this
            // zeroing is visible through stockResults as well.
            GetStocksToPrice()[i].Price = 0; //set so it can be tested whether the price is for a close
            if(listDataType != null) {
                // Adds one new instance of listDataType per priced stock, so the extra list
                // matches stocksToPrice in length; commodities get no extra item.
                // Activator.CreateInstance needs a public parameterless constructor on that type.
                GetQuoteLoader().GetExtraItems().Add(Activator.CreateInstance(listDataType));
            }
        }
        SetPriceHandler(callback);
        // The callback is stored before the refresh starts, so it is in place when PricesReceived
        // runs.
        GetQuoteLoader().RefreshQuotes(GetStocksToPrice(), PricesReceived);
    }

    private void PricesReceived(List<TheStockGameServiceReference.TinyStock> tinyStocks) {
        // A null result from the loader, or lastPrices already cleared, sends the batch through
        // the else branch, which asks the backend service instead.
        if(tinyStocks != null && GetLastPrices() != null) {
            AppUtilities.HideBusyIndicator();
            //assign last close if close has not been filled in by server
            if(tinyStocks.Count != GetLastPrices().Count) {
                // The loader must return exactly one entry per requested stock, because the loop
                // below pairs them with lastPrices by index. A count mismatch throws before any
                // price is replaced.
                throw new InvalidPageException("PriceCurrencyFactor DataDiscrepancyException");
            }
            for(int i = 0; i < tinyStocks.Count; ++i) {
                // A price below 1e-09 counts as not filled and gets the saved original. For
                // example, saved 12.5 with 0 returned gives 12.5, while 13.1 returned stays 13.1.
                // Batches from RequestPrices saved -1, and batches from FetchIndices saved 0.
                if(tinyStocks[i].Price < 1e-09) {
                    tinyStocks[i].Price = GetLastPrices()[i];
                }
            }
            //call it again for the commodities, the stocks are priced
            if(GetCommodities().Count > 0) {
                // Commodities are priced only after the stocks. The final callback then comes from
                // CommodityPricesReceived instead of from this method.
                AppUtilities.ShowBusyIndicator();
                SetCommodityFetcher(new StockQuoteFetcher());
                GetCommodityFetcher().Begin(GetCommodities(), CommodityPricesReceived);
            } else {
                // Without commodities, the callback gets the loader's returned list rather than
                // stockResults.
                GetPriceHandler()(tinyStocks);
            }
        } else {
            // In the fallback path, fresh copies with Price 0 and CurrencyConversion 1 are sent,
            // so the objects in stockResults are not passed to the backend. The busy indicator
            // stays visible until PriceAndCurrencyFactorCompleted hides it.
            ObservableCollection<TheStockGameServiceReference.TinyStock> tinyStocksInput = new ObservableCollection<TheStockGameServiceReference.TinyStock>();
            foreach(TheStockGameServiceReference.TinyStock tinyStock in GetStocksToPrice()) {
                tinyStocksInput.Add(new TheStockGameServiceReference.TinyStock { Symbol = tinyStock.Symbol, Price = 0, CurrencyConversion = 1 });
            }
            // Sends the fallback request; its result reaches the callback through
            // PriceAndCurrencyFactorCompleted.
            theStockGameService.PriceAndCurrencyFactorAsync(tinyStocksInput);
        }
        // Runs on every path through this method. PriceAndCurrencyFactorCompleted does not read
        // the saved prices, so clearing them here does not affect the fallback.
        SetLastPrices(null); //free up memory
    }

    private void CommodityPricesReceived(List<TheStockGameServiceReference.TinyStock> tinyStocks) {
        if(tinyStocks != null) {
            AppUtilities.HideBusyIndicator();
            // On success the callback gets stockResults, the full input list of LoadPrices
            // including commodities and null entries, not the fetcher's list.
            GetPriceHandler()(GetStockResults());
        } else {
            AppUtilities.HideBusyIndicator();
            // On failure the callback gets null, so the stocks priced in the first stage are not
            // delivered.
            GetPriceHandler()(null);
        }
        // Clears the saved prices, which PricesReceived has already cleared on its way to starting
        // this stage.
        SetLastPrices(null); //free up memory
    }

    private void PriceAndCurrencyFactorCompleted(object sender, TheStockGameServiceReference.PriceAndCurrencyFactorCompletedEventArgs e) {
        AppUtilities.HideBusyIndicator();
        if(e.Error != null) {
            MessageBox.Show(LocalizedStrings.GetErrorMessage());
            // Null on failure; during FetchIndices this null is forwarded to the index callback.
            GetPriceHandler()(null);
            return;
        }
        // The result is copied into a new List, so the order and content are the backend's and not
        // those of stockResults.
        List<TheStockGameServiceReference.TinyStock> tinyStocks = new List<TheStockGameServiceReference.TinyStock>();
        foreach(TheStockGameServiceReference.TinyStock tinyStock in e.Result) {
            tinyStocks.Add(tinyStock);
        }
        GetPriceHandler()(tinyStocks);
    }

    public void FetchStocks(string userName, StockListTotalCallback callback) {
        AppUtilities.ShowBusyIndicator();
        SetStocksHandler(callback);
        theStockGameService.StocksAsync(userName);
    }

    private void UserStocksCompleted(object sender, TheStockGameServiceReference.StocksCompletedEventArgs e) {
        AppUtilities.HideBusyIndicator();
        if(e.Error != null) {
            MessageBox.Show(LocalizedStrings.GetErrorMessage());
            // Failure gives the pair (null, 0). Success passes e.Result.Cash along with the copied
            // stocks.
            GetStocksHandler()(null, 0);
            return;
        }
        List<TheStockGameServiceReference.Stock> stocks = new List<TheStockGameServiceReference.Stock>();
        foreach(TheStockGameServiceReference.Stock stock in e.Result.Stocks) {
            stocks.Add(stock);
        }
        GetStocksHandler()(stocks, e.Result.Cash);
    }

    public void FetchLeaderBoard(LeaderBoardCallback callback) {
        AppUtilities.ShowBusyIndicator();
        SetLeaderBoardHandler(callback);
        theStockGameService.LeaderBoardAsync();
    }

    private void LeaderBoardCompleted(object sender, TheStockGameServiceReference.LeaderBoardCompletedEventArgs e) {
        AppUtilities.HideBusyIndicator();
        List<TheStockGameServiceReference.LeaderBoardData> leaderBoardList = null;
        if(e.Error != null) {
            MessageBox.Show(LocalizedStrings.GetErrorMessage());
            // Failure yields an empty list rather than null, so the callback gets the same shape
            // as an empty board.
            leaderBoardList = new List<TheStockGameServiceReference.LeaderBoardData>() ;
            GetLeaderBoardHandler()(leaderBoardList);
            return;
        }
        leaderBoardList = new List<TheStockGameServiceReference.LeaderBoardData>();
        foreach (TheStockGameServiceReference.LeaderBoardData leaderBoard in e.Result) {
            leaderBoardList.Add(leaderBoard);
        }
        GetLeaderBoardHandler()(leaderBoardList);
    }

    public void FetchRank(string userName, IntCallback callback) {
        AppUtilities.ShowBusyIndicator();
        SetRankHandler(callback);
        theStockGameService.RankAsync(userName);
    }

    private void RankUserCompleted(object sender, TheStockGameServiceReference.RankCompletedEventArgs e) {
        AppUtilities.HideBusyIndicator();
        if(e.Error != null) {
            MessageBox.Show(LocalizedStrings.GetErrorMessage());
            // -1 marks a failed rank request.
            GetRankHandler()(-1);
            return;
        }
        GetRankHandler()(e.Result);
    }

    public void FetchHistoryMap(PriceHistoryCallback callback) {
        AppUtilities.ShowBusyIndicator();
        SetHistoryMapHandler(callback);
        // The history map does not use the backend client. It uses a new StockQuoteLoader, which
        // replaces the loader reference of any price load still running.
        SetQuoteLoader(new StockQuoteLoader());
        GetQuoteLoader().InitializeWithCallback(HistoryMapReceived);
    }

    private void HistoryMapReceived(Dictionary<string, Pair<DateTime, double>> lastClose) {
        AppUtilities.HideBusyIndicator();
        // The loader's dictionary is passed on unchanged; each string key maps to a DateTime and a
        // double.
        GetHistoryMapHandler()(lastClose);
    }

    public void FetchCash(string userName, OptionalPriceCallback callback) {
        AppUtilities.ShowBusyIndicator();
        SetCashHandler(callback);
        theStockGameService.CashAsync(userName);
    }

    private void CashCompleted(object sender, TheStockGameServiceReference.CashCompletedEventArgs e) {
        AppUtilities.HideBusyIndicator();
        double? cash = null;
        if(e.Error != null) {
            MessageBox.Show(LocalizedStrings.GetErrorMessage());
        } else {
            cash = e.Result;
        }
        GetCashHandler()(cash);
    }

    public void BuyLong(string userName, string passwordMD5Core, TheStockGameServiceReference.Stock stock, OptionalGoalCallback callback) {
        // Buys stock.Number units; callers who need another count use BuyLongWithAmount.
        BuyLongWithAmount(userName, passwordMD5Core, stock, stock.Number, callback);
    }

    public void BuyLongWithAmount(string userName, string passwordMD5Core, TheStockGameServiceReference.Stock stock, long number, OptionalGoalCallback callback) {
        AppUtilities.ShowBusyIndicator();
        SetBuyHandler(callback);
        // Sends the stored selected tab, which CheckUserCompleted may have raised, with the
        // request.
        theStockGameService.BuyLongAsync(userName, passwordMD5Core, stock, AppSettings.GetSelectedTab(), number);
    }

    private void BuyLongCompleted(object sender, TheStockGameServiceReference.BuyLongCompletedEventArgs e) {
        AppUtilities.HideBusyIndicator();
        // Null on failure, otherwise the backend's double result.
        double? cash = null;
        if(e.Error != null) {
            MessageBox.Show(LocalizedStrings.GetErrorMessage());
        } else {
            cash = e.Result;
        }
        GetBuyHandler()(cash);
    }

    public void BuyCommodity(string userName, string passwordMD5Core, TheStockGameServiceReference.Stock commodity, double number, OptionalGoalCallback callback) {
        AppUtilities.ShowBusyIndicator();
        SetBuyHandler(callback);
        // Shares buyHandler with BuyLongWithAmount, so a stock buy and a commodity buy in flight
        // together both report to whichever callback was set last. The amount is a double here,
        // while stock buys take a long count.
        theStockGameService.BuyCommodityAsync(userName, passwordMD5Core, commodity, AppSettings.GetSelectedTab(), number);
    }

    private void BuyCommodityCompleted(object sender, TheStockGameServiceReference.BuyCommodityCompletedEventArgs e) {
        AppUtilities.HideBusyIndicator();
        double? cash = null;
        if(e.Error != null) {
            MessageBox.Show(LocalizedStrings.GetErrorMessage());
        } else {
            cash = e.Result;
        }
        GetBuyHandler()(cash);
    }

    public void Sell(string userName, string passwordMD5Core, TheStockGameServiceReference.Stock stock, OptionalValueCallback callback) {
        AppUtilities.ShowBusyIndicator();
        SetSellHandler(callback);
        // Sell sends only the stock object and the selected tab, with no amount. SellCommodity
        // adds a double amount and shares sellHandler.
        theStockGameService.SellAsync(userName, passwordMD5Core, stock, AppSettings.GetSelectedTab());
    }

    private void SellCompleted(object sender, TheStockGameServiceReference.SellCompletedEventArgs e) {
        AppUtilities.HideBusyIndicator();
        double? cash = null;
        if(e.Error != null) {
            MessageBox.Show(LocalizedStrings.GetErrorMessage());
        } else {
            // Null on failure; a commodity sale reports to the same sellHandler.
            cash = e.Result;
        }
        GetSellHandler()(cash);
    }

    public void SellCommodity(string userName, string passwordMD5Core, TheStockGameServiceReference.Stock commodity, double number, OptionalValueCallback callback) {
        AppUtilities.ShowBusyIndicator();
        SetSellHandler(callback);
        theStockGameService.SellCommodityAsync(userName, passwordMD5Core, commodity, AppSettings.GetSelectedTab(), number);
    }

    private void SellCommodityCompleted(object sender, TheStockGameServiceReference.SellCommodityCompletedEventArgs e) {
        AppUtilities.HideBusyIndicator();
        double? cash = null;
        if(e.Error != null) {
            MessageBox.Show(LocalizedStrings.GetErrorMessage());
        } else {
            cash = e.Result;
        }
        GetSellHandler()(cash);
    }

    public void FetchHistory(string userName, DateSumListCallback callback) {
        // The request is sent only when the current user in AppSettings has a non-empty name; the
        // userName argument is not checked. Otherwise no busy indicator is shown and the callback
        // is never called.
        if(!String.IsNullOrEmpty(AppSettings.GetCurrentUser().Name)) {
            AppUtilities.ShowBusyIndicator();
            SetHistoryHandler(callback);
            theStockGameService.HistoryAsync(userName);
        }
    }

    private void HistoryCompleted(object sender, TheStockGameServiceReference.HistoryCompletedEventArgs e) {
        AppUtilities.HideBusyIndicator();
        if(e.Error != null) {
            MessageBox.Show(LocalizedStrings.GetErrorMessage());
            // Null on failure.
            GetHistoryHandler()(null);
            return;
        }
        List<TheStockGameServiceReference.DateSum> dateSumList = new List<TheStockGameServiceReference.DateSum>();
        foreach(TheStockGameServiceReference.DateSum dateSum in e.Result) {
            dateSumList.Add(dateSum);
        }
        GetHistoryHandler()(dateSumList);
    }

    public void FetchIndices(List<string> symbols, TinyStockBatchCallback callback) {
        AppUtilities.ShowBusyIndicator();
        SetIndicesHandler(callback);
        // EnsureIndices turns the symbols into TinyStocks. A null result skips pricing and reports
        // null through IndicesReceived, which also hides the busy indicator shown above.
        var indices = TheStockGame.Utilities.IndicesCollection.EnsureIndices(symbols);
        if(indices == null) {
            this.IndicesReceived(null);
            return;
        }
        // Prices are zeroed before LoadPrices, so every saved fallback price is 0 and an index the
        // loader leaves unfilled stays at 0.
        indices.ForEach(ts => ts.Price = 0);
        // IndicesReceived becomes the price callback and ExtendedNameData the extra-item type, so
        // the loader gets one ExtendedNameData per non-commodity index. LoadPrices shows the busy
        // indicator again.
        GetInstance().LoadPrices(indices, IndicesReceived, typeof(TheStockGameServices.Utilities.ExtendedNameData));
    }

    private void IndicesReceived(List<TheStockGameServiceReference.TinyStock> tinyStocks) {
        AppUtilities.HideBusyIndicator();
        // Gets the priced list, the fallback list from the backend, stockResults after commodity
        // pricing, or null, depending on which pricing path finished.
        GetIndicesHandler()(tinyStocks);
    }

    public void FetchInfo(StringListCallback callback) {
        AppUtilities.ShowBusyIndicator();
        SetInfoHandler(callback);
        // Sends the two-letter culture code and the current user's name from AppSettings.
        theStockGameService.InfoAsync(Palette.currentCulture.TwoLetterISOLanguageName, AppSettings.GetCurrentUser().Name);
    }

    private void InfoCompleted(object sender, TheStockGameServiceReference.InfoCompletedEventArgs e) {
        AppUtilities.HideBusyIndicator();
        if(e.Error != null) {
            MessageBox.Show(LocalizedStrings.GetErrorMessage());
            // Failure yields an empty list rather than null.
            GetInfoHandler()(new List<string>());
            return;
        }
        List<string> infos = new List<string>();
        foreach(string specificStockInfo in e.Result) {
            // Null entries from the backend are dropped, so the list can be shorter than e.Result.
            if(specificStockInfo != null) {
                infos.Add(specificStockInfo);
            }
        }
        GetInfoHandler()(infos);
    }

    public void RecoverPassword(string usernameOrEMail, BoolCallback callback) {
        AppUtilities.ShowBusyIndicator();
        SetPasswordRecoveryHandler(callback);
        theStockGameService.PasswortRecoveryAsync(usernameOrEMail);
    }

    private void PasswortRecoveryCompleted(object sender, TheStockGameServiceReference.PasswortRecoveryCompletedEventArgs e) {
        AppUtilities.HideBusyIndicator();
        if(e.Error != null) {
            MessageBox.Show(LocalizedStrings.GetErrorMessage());
            // On failure only the error box appears, and the recovery callback is not called.
            return;
        }
        GetPasswordRecoveryHandler()(e.Result);
    }

    public void SetEMail(string userName, string authorization, string eMail, FlagChangedCallback callback) {
        AppUtilities.ShowBusyIndicator();
        SetSetEMailHandler(callback);
        theStockGameService.SetEMailAsync(userName, authorization, eMail);
    }

    private void SetEMailCompleted(object sender, TheStockGameServiceReference.SetEMailCompletedEventArgs e) {
        AppUtilities.HideBusyIndicator();
        if(e.Error != null) {
            MessageBox.Show(LocalizedStrings.GetErrorMessage());
            // On failure only the error box appears, and the e-mail callback is not called.
            return;
        }
        GetSetEMailHandler()(e.Result);
    }

    public void GetEMail(string userName, string authorization, StringCallback callback) {
        AppUtilities.ShowBusyIndicator();
        SetGetEMailHandler(callback);
        theStockGameService.GetEMailAsync(userName, authorization);
    }

    private void GetEMailCompleted(object sender, TheStockGameServiceReference.GetEMailCompletedEventArgs e) {
        AppUtilities.HideBusyIndicator();
        if(e.Error != null) {
            MessageBox.Show(LocalizedStrings.GetErrorMessage());
            // Null on failure.
            GetGetEMailHandler()(null);
            return;
        }
        GetGetEMailHandler()(e.Result);
    }

    public void FetchIndexList(NameListCallback callback) {
        AppUtilities.ShowBusyIndicator();
        SetIndexListHandler(callback);
        theStockGameService.IndexListAsync();
    }

    private void IndexListCompleted(object sender, TheStockGameServiceReference.IndexListCompletedEventArgs e) {
        AppUtilities.HideBusyIndicator();
        if(e.Error != null) {
            MessageBox.Show(LocalizedStrings.GetErrorMessage());
            // Null on failure.
            GetIndexListHandler()(null);
            return;
        }
        List<string> indexList = new List<string>();
        foreach(string indexEntry in e.Result) {
            indexList.Add(indexEntry);
        }
        GetIndexListHandler()(indexList);
    }

    public void FetchCommodities(NestedTableCallback callback) {
        AppUtilities.ShowBusyIndicator();
        SetCommoditiesHandler(callback);
        theStockGameService.CommoditiesAsync();
    }

    private void CommoditiesCompleted(object sender, TheStockGameServiceReference.CommoditiesCompletedEventArgs e) {
        AppUtilities.HideBusyIndicator();
        if(e.Error != null) {
            MessageBox.Show(LocalizedStrings.GetErrorMessage());
            GetCommoditiesHandler()(null);
            return;
        }
        Dictionary<string, List<Pair<string,string>>> commodities = new Dictionary<string,List<Pair<string,string>>>();
        // Tracks the group opened by the latest TYPE line; the entries that follow are added to
        // it.
        string commodityType = string.Empty;
        foreach (string commodityName in e.Result) {
            // e.Result is a flat list in which a line starting with TYPE opens a group named by
            // the rest of the line, trimmed, and the lines after it belong to that group. For
            // example, "TYPE A" then "x|y|z" gives {A: [(x, y|z)]}. A repeated group name makes
            // Add throw. An entry before any TYPE line looks up the empty key and throws.
            if(commodityName.StartsWith("TYPE")) {
                commodityType = commodityName.Substring("TYPE".Length).Trim();
                commodities.Add(commodityType, new List<Pair<string,string>>());
            } else {
                // Each entry needs at least three parts separated by '|'. The first part, trimmed,
                // becomes the pair's key, and parts two and three, rejoined with '|' and trimmed,
                // become its value. Any parts beyond three are dropped. For example, " a | b | c "
                // gives ("a", "b | c").
                string[] commodity = commodityName.Split('|');
                string helper = commodity[1] + '|' + commodity[2];
                commodities[commodityType].Add(new Pair<string, string>(commodity[0].Trim(), helper.Trim()));
            }
        }
        GetCommoditiesHandler()(commodities);
    }

    public void FetchStocksForIndex(string index, SymbolListCallback callback) {
        AppUtilities.ShowBusyIndicator();
        SetStocks4IndexHandler(callback);
        theStockGameService.Stocks4IndexAsync(index);
    }

    private void Stocks4IndexCompleted(object sender, TheStockGameServiceReference.Stocks4IndexCompletedEventArgs e) {
        AppUtilities.HideBusyIndicator();
        if(e.Error != null) {
            MessageBox.Show(LocalizedStrings.GetErrorMessage());
            // Null on failure.
            GetStocks4IndexHandler()(null);
            return;
        }
        List<string> symbols = new List<string>();
        foreach(string symbol in e.Result) {
            symbols.Add(symbol);
        }
        GetStocks4IndexHandler()(symbols);
    }

    public void FetchServerInfo(TextCallback callback) {
        AppUtilities.ShowBusyIndicator();
        SetServerInfoHandler(callback);
        theStockGameService.ServerInfoAsync();
    }

    private void ServerInfoCompleted(object sender, TheStockGameServiceReference.ServerInfoCompletedEventArgs e) {
        AppUtilities.HideBusyIndicator();
        // Stays null on failure, so the callback receives null.
        string info = null;
        if(e.Error != null) {
            MessageBox.Show(LocalizedStrings.GetErrorMessage());
        } else {
            info = e.Result;
        }
        GetServerInfoHandler()(info);
    }


    #region IDisposable Members

    /// <summary>
    /// Throws the object into disposable state
    /// (Required by Dispose patter C#).
    /// </summary>
    public void Dispose() {
        // Forwards with disposing set to true. DisposeCore has no body, so the client and the
        // instance stay usable after Dispose.
        DisposeCore(true);
        // Suppresses finalization as the dispose pattern does; the class declares no finalizer.
        GC.SuppressFinalize(this);
    }

    #endregion


    #region Protected Member Functions

    /// <summary>
    /// Throws the object into disposable state
    /// (Required by Dispose patter C#).
    /// Should not be directly called by user, and only
    /// called from the Dispose() public methods.
    /// </summary>
    /// <param name="disposing">If true object is disposing.</param>
    protected void DisposeCore(bool disposing) {
    }

    #endregion
}
