// Stand-in for the game's own server (TheStockGameServices): the server side of the contract the app's
// ITheStockGameService calls (same contract name, namespace, actions and parameter names), with synchronous
// operations as SoapCore serves them, on the app's own data contract classes.
using System.Collections.ObjectModel;
using System.ServiceModel;
using TheStockGame.TheStockGameServiceReference;

namespace StockGameServer
{
    [ServiceContract(Name = "ITheStockGameService", Namespace = "http://tempuri.org/")]
    public interface IGameService
    {
        [OperationContract(Action = "http://tempuri.org/ITheStockGameService/ServerInfo", ReplyAction = "http://tempuri.org/ITheStockGameService/ServerInfoResponse")]
        string ServerInfo();

        [OperationContract(Action = "http://tempuri.org/ITheStockGameService/Available", ReplyAction = "http://tempuri.org/ITheStockGameService/AvailableResponse")]
        double Available(string version);

        [OperationContract(Action = "http://tempuri.org/ITheStockGameService/CreateNewUser", ReplyAction = "http://tempuri.org/ITheStockGameService/CreateNewUserResponse")]
        User CreateNewUser(string userName, string passwordMD5Core, string channel, string language);

        [OperationContract(Action = "http://tempuri.org/ITheStockGameService/CreateNewUserEMail", ReplyAction = "http://tempuri.org/ITheStockGameService/CreateNewUserEMailResponse")]
        User CreateNewUserEMail(string userName, string passwordMD5Core, string channel, string language, string eMail);

        [OperationContract(Action = "http://tempuri.org/ITheStockGameService/DeleteUser", ReplyAction = "http://tempuri.org/ITheStockGameService/DeleteUserResponse")]
        bool DeleteUser(string userName, string passwordMD5Core);

        [OperationContract(Action = "http://tempuri.org/ITheStockGameService/CheckUserNameExists", ReplyAction = "http://tempuri.org/ITheStockGameService/CheckUserNameExistsResponse")]
        bool CheckUserNameExists(string userName);

        [OperationContract(Action = "http://tempuri.org/ITheStockGameService/CheckUser", ReplyAction = "http://tempuri.org/ITheStockGameService/CheckUserResponse")]
        User CheckUser(string userName, string passwordMD5Core, string channel, string language);

        [OperationContract(Action = "http://tempuri.org/ITheStockGameService/PriceAndCurrencyFactor", ReplyAction = "http://tempuri.org/ITheStockGameService/PriceAndCurrencyFactorResponse")]
        ObservableCollection<TinyStock> PriceAndCurrencyFactor(ObservableCollection<TinyStock> tinyStocks);

        [OperationContract(Action = "http://tempuri.org/ITheStockGameService/LeaderBoard", ReplyAction = "http://tempuri.org/ITheStockGameService/LeaderBoardResponse")]
        ObservableCollection<LeaderBoardData> LeaderBoard();

        [OperationContract(Action = "http://tempuri.org/ITheStockGameService/Rank", ReplyAction = "http://tempuri.org/ITheStockGameService/RankResponse")]
        int Rank(string userName);

        [OperationContract(Action = "http://tempuri.org/ITheStockGameService/Stocks", ReplyAction = "http://tempuri.org/ITheStockGameService/StocksResponse")]
        StocksCash Stocks(string userName);

        [OperationContract(Action = "http://tempuri.org/ITheStockGameService/Cash", ReplyAction = "http://tempuri.org/ITheStockGameService/CashResponse")]
        double Cash(string userName);

        [OperationContract(Action = "http://tempuri.org/ITheStockGameService/BuyLong", ReplyAction = "http://tempuri.org/ITheStockGameService/BuyLongResponse")]
        double BuyLong(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial, long number);

        [OperationContract(Action = "http://tempuri.org/ITheStockGameService/BuyCommodity", ReplyAction = "http://tempuri.org/ITheStockGameService/BuyCommodityResponse")]
        double BuyCommodity(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial, double invest);

        [OperationContract(Action = "http://tempuri.org/ITheStockGameService/Sell", ReplyAction = "http://tempuri.org/ITheStockGameService/SellResponse")]
        double Sell(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial);

        [OperationContract(Action = "http://tempuri.org/ITheStockGameService/SellCommodity", ReplyAction = "http://tempuri.org/ITheStockGameService/SellCommodityResponse")]
        double SellCommodity(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial, double invest);

        [OperationContract(Action = "http://tempuri.org/ITheStockGameService/History", ReplyAction = "http://tempuri.org/ITheStockGameService/HistoryResponse")]
        ObservableCollection<DateSum> History(string userName);

        [OperationContract(Action = "http://tempuri.org/ITheStockGameService/Info", ReplyAction = "http://tempuri.org/ITheStockGameService/InfoResponse")]
        ObservableCollection<string> Info(string language, string userName);

        [OperationContract(Action = "http://tempuri.org/ITheStockGameService/PasswortRecovery", ReplyAction = "http://tempuri.org/ITheStockGameService/PasswortRecoveryResponse")]
        bool PasswortRecovery(string eMail);

        [OperationContract(Action = "http://tempuri.org/ITheStockGameService/SetEMail", ReplyAction = "http://tempuri.org/ITheStockGameService/SetEMailResponse")]
        bool SetEMail(string userName, string passwordMD5Core, string eMail);

        [OperationContract(Action = "http://tempuri.org/ITheStockGameService/GetEMail", ReplyAction = "http://tempuri.org/ITheStockGameService/GetEMailResponse")]
        string GetEMail(string userName, string passwordMD5Core);

        [OperationContract(Action = "http://tempuri.org/ITheStockGameService/Stocks4Index", ReplyAction = "http://tempuri.org/ITheStockGameService/Stocks4IndexResponse")]
        ObservableCollection<string> Stocks4Index(string index);

        [OperationContract(Action = "http://tempuri.org/ITheStockGameService/IndexList", ReplyAction = "http://tempuri.org/ITheStockGameService/IndexListResponse")]
        ObservableCollection<string> IndexList();

        [OperationContract(Action = "http://tempuri.org/ITheStockGameService/Commodities", ReplyAction = "http://tempuri.org/ITheStockGameService/CommoditiesResponse")]
        ObservableCollection<string> Commodities();
    }
}
