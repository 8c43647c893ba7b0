using System;
using System.ServiceModel;
using System.Collections.ObjectModel;


namespace TheStockGame.TheStockGameServiceReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TheStockGameServiceReference.ITheStockGameService")]
    public interface ITheStockGameService {

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ITheStockGameService/ServerInfoResponse", Action="http://tempuri.org/ITheStockGameService/ServerInfo")]
        System.IAsyncResult BeginServerInfo(System.AsyncCallback callback, object asyncState);
        
        string EndServerInfo(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ITheStockGameService/DummyStockDataYahooResponse", Action="http://tempuri.org/ITheStockGameService/DummyStockDataYahoo")]
        System.IAsyncResult BeginDummyStockDataYahoo(System.AsyncCallback callback, object asyncState);

        StockDataYahoo EndDummyStockDataYahoo(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ITheStockGameService/IsServerAvailableResponse", Action="http://tempuri.org/ITheStockGameService/IsServerAvailable")]
        System.IAsyncResult BeginIsServerAvailable(System.AsyncCallback callback, object asyncState);

        bool EndIsServerAvailable(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ITheStockGameService/AvailableResponse", Action="http://tempuri.org/ITheStockGameService/Available")]
        System.IAsyncResult BeginAvailable(string version, System.AsyncCallback callback, object asyncState);
        
        double EndAvailable(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ITheStockGameService/CreateNewUserResponse", Action="http://tempuri.org/ITheStockGameService/CreateNewUser")]
        System.IAsyncResult BeginCreateNewUser(string userName, string passwordMD5Core, string channel, string language, System.AsyncCallback callback, object asyncState);

        User EndCreateNewUser(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ITheStockGameService/CreateNewUserEMailResponse", Action="http://tempuri.org/ITheStockGameService/CreateNewUserEMail")]
        System.IAsyncResult BeginCreateNewUserEMail(string userName, string passwordMD5Core, string channel, string language, string eMail, System.AsyncCallback callback, object asyncState);

        User EndCreateNewUserEMail(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ITheStockGameService/DeleteUserResponse", Action="http://tempuri.org/ITheStockGameService/DeleteUser")]
        System.IAsyncResult BeginDeleteUser(string userName, string passwordMD5Core, System.AsyncCallback callback, object asyncState);
        
        bool EndDeleteUser(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ITheStockGameService/CheckUserNameExistsResponse", Action="http://tempuri.org/ITheStockGameService/CheckUserNameExists")]
        System.IAsyncResult BeginCheckUserNameExists(string userName, System.AsyncCallback callback, object asyncState);
        
        bool EndCheckUserNameExists(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ITheStockGameService/CheckUserResponse", Action="http://tempuri.org/ITheStockGameService/CheckUser")]
        System.IAsyncResult BeginCheckUser(string userName, string passwordMD5Core, string channel, string language, System.AsyncCallback callback, object asyncState);
        
        User EndCheckUser(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ITheStockGameService/PriceAndCurrencyFactorResponse", Action="http://tempuri.org/ITheStockGameService/PriceAndCurrencyFactor")]
        System.IAsyncResult BeginPriceAndCurrencyFactor(System.Collections.ObjectModel.ObservableCollection<TinyStock> tinyStocks, System.AsyncCallback callback, object asyncState);

        System.Collections.ObjectModel.ObservableCollection<TinyStock> EndPriceAndCurrencyFactor(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ITheStockGameService/LeaderBoardResponse", Action="http://tempuri.org/ITheStockGameService/LeaderBoard")]
        System.IAsyncResult BeginLeaderBoard(System.AsyncCallback callback, object asyncState);

        System.Collections.ObjectModel.ObservableCollection<LeaderBoardData> EndLeaderBoard(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ITheStockGameService/RankResponse", Action="http://tempuri.org/ITheStockGameService/Rank")]
        System.IAsyncResult BeginRank(string userName, System.AsyncCallback callback, object asyncState);
        
        int EndRank(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ITheStockGameService/StocksResponse", Action="http://tempuri.org/ITheStockGameService/Stocks")]
        System.IAsyncResult BeginStocks(string userName, System.AsyncCallback callback, object asyncState);
        
        StocksCash EndStocks(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ITheStockGameService/CashResponse", Action="http://tempuri.org/ITheStockGameService/Cash")]
        System.IAsyncResult BeginCash(string userName, System.AsyncCallback callback, object asyncState);
        
        double EndCash(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ITheStockGameService/BuyResponse", Action="http://tempuri.org/ITheStockGameService/Buy")]
        System.IAsyncResult BeginBuy(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial, System.AsyncCallback callback, object asyncState);

        double EndBuy(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ITheStockGameService/BuyLongResponse", Action="http://tempuri.org/ITheStockGameService/BuyLong")]
        System.IAsyncResult BeginBuyLong(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial, long number, System.AsyncCallback callback, object asyncState);

        double EndBuyLong(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ITheStockGameService/BuyCommodityResponse", Action="http://tempuri.org/ITheStockGameService/BuyCommodity")]
        System.IAsyncResult BeginBuyCommodity(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial, double invest, System.AsyncCallback callback, object asyncState);

        double EndBuyCommodity(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ITheStockGameService/SellResponse", Action="http://tempuri.org/ITheStockGameService/Sell")]
        System.IAsyncResult BeginSell(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial, System.AsyncCallback callback, object asyncState);

        double EndSell(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ITheStockGameService/SellCommodityResponse", Action="http://tempuri.org/ITheStockGameService/SellCommodity")]
        System.IAsyncResult BeginSellCommodity(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial, double invest, System.AsyncCallback callback, object asyncState);
        
        double EndSellCommodity(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ITheStockGameService/HistoryResponse", Action="http://tempuri.org/ITheStockGameService/History")]
        System.IAsyncResult BeginHistory(string userName, System.AsyncCallback callback, object asyncState);

        System.Collections.ObjectModel.ObservableCollection<DateSum> EndHistory(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ITheStockGameService/InfoResponse", Action="http://tempuri.org/ITheStockGameService/Info")]
        System.IAsyncResult BeginInfo(string language, string userName, System.AsyncCallback callback, object asyncState);
        
        System.Collections.ObjectModel.ObservableCollection<string> EndInfo(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ITheStockGameService/PasswortRecoveryResponse", Action="http://tempuri.org/ITheStockGameService/PasswortRecovery")]
        System.IAsyncResult BeginPasswortRecovery(string eMail, System.AsyncCallback callback, object asyncState);
        
        bool EndPasswortRecovery(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ITheStockGameService/SetEMailResponse", Action="http://tempuri.org/ITheStockGameService/SetEMail")]
        System.IAsyncResult BeginSetEMail(string userName, string passwordMD5Core, string eMail, System.AsyncCallback callback, object asyncState);

        bool EndSetEMail(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ITheStockGameService/GetEMailResponse", Action="http://tempuri.org/ITheStockGameService/GetEMail")]
        System.IAsyncResult BeginGetEMail(string userName, string passwordMD5Core, System.AsyncCallback callback, object asyncState);

        string EndGetEMail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ITheStockGameService/Stocks4IndexResponse", Action="http://tempuri.org/ITheStockGameService/Stocks4Index")]
        System.IAsyncResult BeginStocks4Index(string index, System.AsyncCallback callback, object asyncState);

        System.Collections.ObjectModel.ObservableCollection<string> EndStocks4Index(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ITheStockGameService/IndexListResponse", Action="http://tempuri.org/ITheStockGameService/IndexList")]
        System.IAsyncResult BeginIndexList(System.AsyncCallback callback, object asyncState);

        System.Collections.ObjectModel.ObservableCollection<string> EndIndexList(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, ReplyAction="http://tempuri.org/ITheStockGameService/CommoditiesResponse", Action="http://tempuri.org/ITheStockGameService/Commodities")]
        System.IAsyncResult BeginCommodities(System.AsyncCallback callback, object asyncState);

        System.Collections.ObjectModel.ObservableCollection<string> EndCommodities(System.IAsyncResult result);
    }
}
