// Stand-in for the game's own server (TheStockGameServices): the operations of ITheStockGameService on the
// players of GameStore, trades priced from the market data of marketdata.txt.
using System.Collections.ObjectModel;
using TheStockGame.TheStockGameServiceReference;

namespace StockGameServer
{
    public sealed class TheStockGameService : IGameService
    {
        private const int LeaderBoardSize = 10;

        public string ServerInfo()
        {
            lock (GameStore.Players)
            {
                return "The Stock Game server stand-in: " + GameStore.Players.Count + " players, " + MarketData.Quotes.Count + " symbols.";
            }
        }

        public double Available(string version)
        {
            return 1;
        }

        public User CreateNewUser(string userName, string passwordMD5Core, string channel, string language)
        {
            return this.CreateNewUserEMail(userName, passwordMD5Core, channel, language, string.Empty);
        }

        public User CreateNewUserEMail(string userName, string passwordMD5Core, string channel, string language, string eMail)
        {
            lock (GameStore.Players)
            {
                if (string.IsNullOrEmpty(userName) || GameStore.Players.ContainsKey(userName))
                {
                    return new User { Name = string.Empty, PasswordMD5Core = string.Empty };
                }
                Player player = new Player { Name = userName, PasswordHash = passwordMD5Core, EMail = eMail };
                GameStore.Players.Add(userName, player);
                GameStore.Record(player);
                return new User { Name = userName, PasswordMD5Core = passwordMD5Core };
            }
        }

        public bool DeleteUser(string userName, string passwordMD5Core)
        {
            lock (GameStore.Players)
            {
                return GameStore.Find(userName, passwordMD5Core) != null && GameStore.Players.Remove(userName);
            }
        }

        public bool CheckUserNameExists(string userName)
        {
            lock (GameStore.Players)
            {
                return userName != null && GameStore.Players.ContainsKey(userName);
            }
        }

        public User CheckUser(string userName, string passwordMD5Core, string channel, string language)
        {
            lock (GameStore.Players)
            {
                Player player = GameStore.Find(userName, passwordMD5Core);
                if (player == null)
                {
                    return new User { Name = userName, PasswordMD5Core = string.Empty };
                }
                player.Channel = channel;
                return new User { Name = player.Name, PasswordMD5Core = player.PasswordHash, NROfTrades4Trial = player.TradeCount };
            }
        }

        public ObservableCollection<TinyStock> PriceAndCurrencyFactor(ObservableCollection<TinyStock> tinyStocks)
        {
            foreach (TinyStock tinyStock in tinyStocks)
            {
                MarketQuote quote = MarketData.Find(tinyStock.Symbol);
                if (quote != null)
                {
                    tinyStock.Price = quote.Price;
                    tinyStock.Change = quote.Change;
                    tinyStock.CurrencyConversion = MarketData.CurrencyFactor(quote.Symbol);
                }
            }
            return tinyStocks;
        }

        public ObservableCollection<LeaderBoardData> LeaderBoard()
        {
            lock (GameStore.Players)
            {
                return new ObservableCollection<LeaderBoardData>(GameStore.Ranking().Take(LeaderBoardSize)
                    .Select(p => new LeaderBoardData { Name = p.Name, Cash = p.Cash, Portfolio = GameStore.Portfolio(p) }));
            }
        }

        public int Rank(string userName)
        {
            lock (GameStore.Players)
            {
                int index = GameStore.Ranking().FindIndex(p => string.Equals(p.Name, userName, StringComparison.OrdinalIgnoreCase));
                return index < 0 ? -1 : index + 1;
            }
        }

        public StocksCash Stocks(string userName)
        {
            lock (GameStore.Players)
            {
                Player player;
                StocksCash result = new StocksCash { Stocks = new ObservableCollection<Stock>() };
                if (userName == null || !GameStore.Players.TryGetValue(userName, out player))
                {
                    return result;
                }
                result.Cash = player.Cash;
                foreach (Holding holding in player.Holdings)
                {
                    MarketQuote quote = MarketData.Find(holding.Symbol);
                    bool commodity = holding.Symbol[0] == '|';
                    result.Stocks.Add(new Stock
                    {
                        Symbol = holding.Symbol,
                        Name = quote == null ? holding.Symbol : quote.Name,
                        Market = quote == null ? string.Empty : quote.Exchange,
                        Number = (int)holding.Shares,
                        Price = quote == null ? holding.BuyPrice : quote.Price,
                        CurrencyConversion = commodity ? holding.Units : MarketData.CurrencyFactor(holding.Symbol),
                        BuyPrice = holding.BuyPrice,
                        BuyConversion = holding.BuyConversion,
                    });
                }
                return result;
            }
        }

        public double Cash(string userName)
        {
            lock (GameStore.Players)
            {
                Player player;
                return userName != null && GameStore.Players.TryGetValue(userName, out player) ? player.Cash : 0;
            }
        }

        /// <summary>
        /// Buys number shares of the stock; a stock that carries no shares trades nothing.
        /// </summary>
        public double BuyLong(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial, long number)
        {
            lock (GameStore.Players)
            {
                Player player = GameStore.Find(userName, passwordMD5Core);
                MarketQuote quote = MarketData.Find(stock.Symbol);
                if (player == null || quote == null || quote.Price <= 0 || number < 0)
                {
                    return -1;
                }
                if (stock.Number == 0 || number == 0)
                {
                    return player.Cash;
                }
                double factor = MarketData.CurrencyFactor(quote.Symbol);
                double cost = number * quote.Price * factor;
                if (cost > player.Cash)
                {
                    return -1;
                }
                Holding holding = player.Holdings.Find(h => h.Symbol == quote.Symbol);
                if (holding == null)
                {
                    holding = new Holding { Symbol = quote.Symbol };
                    player.Holdings.Add(holding);
                }
                holding.BuyPrice = (holding.Shares * holding.BuyPrice + number * quote.Price) / (holding.Shares + number);
                holding.BuyConversion = factor;
                holding.Shares += number;
                return Traded(player, -cost);
            }
        }

        public double BuyCommodity(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial, double invest)
        {
            lock (GameStore.Players)
            {
                Player player = GameStore.Find(userName, passwordMD5Core);
                MarketQuote quote = MarketData.Find(stock.Symbol);
                if (player == null || quote == null || quote.Price <= 0 || invest < 0 || invest > player.Cash)
                {
                    return -1;
                }
                if (invest == 0)
                {
                    return player.Cash;
                }
                Holding holding = player.Holdings.Find(h => h.Symbol == quote.Symbol);
                if (holding == null)
                {
                    holding = new Holding { Symbol = quote.Symbol };
                    player.Holdings.Add(holding);
                }
                double units = invest / quote.Price;
                holding.BuyPrice = (holding.Units * holding.BuyPrice + invest) / (holding.Units + units);
                holding.Units += units;
                holding.BuyConversion = holding.Units;
                return Traded(player, -invest);
            }
        }

        public double Sell(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial)
        {
            lock (GameStore.Players)
            {
                Player player = GameStore.Find(userName, passwordMD5Core);
                MarketQuote quote = MarketData.Find(stock.Symbol);
                Holding holding = player == null || quote == null ? null : player.Holdings.Find(h => h.Symbol == quote.Symbol);
                if (player == null || quote == null || quote.Price <= 0 || stock.Number < 0 || stock.Number > (holding == null ? 0 : holding.Shares))
                {
                    return -1;
                }
                if (stock.Number == 0)
                {
                    return player.Cash;
                }
                holding.Shares -= stock.Number;
                if (holding.Shares == 0)
                {
                    player.Holdings.Remove(holding);
                }
                return Traded(player, stock.Number * quote.Price * MarketData.CurrencyFactor(quote.Symbol));
            }
        }

        /// <summary>
        /// Sells invest dollars of the commodity; a rest worth less than a dollar is sold with it.
        /// </summary>
        public double SellCommodity(string userName, string passwordMD5Core, Stock stock, int nrOfTrades4Trial, double invest)
        {
            lock (GameStore.Players)
            {
                Player player = GameStore.Find(userName, passwordMD5Core);
                MarketQuote quote = MarketData.Find(stock.Symbol);
                Holding holding = player == null || quote == null ? null : player.Holdings.Find(h => h.Symbol == quote.Symbol);
                if (player == null || quote == null || quote.Price <= 0 || invest < 0 || invest > (holding == null ? 0 : holding.Units * quote.Price) + 0.01)
                {
                    return -1;
                }
                if (invest == 0)
                {
                    return player.Cash;
                }
                double units = invest / quote.Price;
                if ((holding.Units - units) * quote.Price < 1)
                {
                    units = holding.Units;
                    player.Holdings.Remove(holding);
                }
                holding.Units -= units;
                holding.BuyConversion = holding.Units;
                return Traded(player, units * quote.Price);
            }
        }

        private static double Traded(Player player, double cash)
        {
            player.Cash = Math.Round(player.Cash + cash, 2);
            player.TradeCount++;
            GameStore.Record(player);
            return player.Cash;
        }

        public ObservableCollection<DateSum> History(string userName)
        {
            lock (GameStore.Players)
            {
                Player player;
                if (userName == null || !GameStore.Players.TryGetValue(userName, out player))
                {
                    return new ObservableCollection<DateSum>();
                }
                GameStore.Record(player);
                return new ObservableCollection<DateSum>(player.History.Select(d => new DateSum { DateTime = d.Key, Sum = d.Value }));
            }
        }

        public ObservableCollection<string> Info(string language, string userName)
        {
            return new ObservableCollection<string>
            {
                "Welcome to The Stock Game" + (string.IsNullOrEmpty(userName) ? "!" : ", " + userName + "!"),
                "Every player starts with " + GameStore.StartingCash.ToString("N0", System.Globalization.CultureInfo.InvariantCulture) + " in play money.",
                "Tip: search a company by its name or symbol, then buy its shares.",
            };
        }

        public bool PasswortRecovery(string eMail)
        {
            lock (GameStore.Players)
            {
                return !string.IsNullOrEmpty(eMail) && GameStore.Players.Values.Any(p => string.Equals(p.Name, eMail, StringComparison.OrdinalIgnoreCase) || string.Equals(p.EMail, eMail, StringComparison.OrdinalIgnoreCase));
            }
        }

        public bool SetEMail(string userName, string passwordMD5Core, string eMail)
        {
            lock (GameStore.Players)
            {
                Player player = GameStore.Find(userName, passwordMD5Core);
                if (player == null)
                {
                    return false;
                }
                player.EMail = eMail;
                return true;
            }
        }

        public string GetEMail(string userName, string passwordMD5Core)
        {
            lock (GameStore.Players)
            {
                Player player = GameStore.Find(userName, passwordMD5Core);
                return player == null ? string.Empty : player.EMail;
            }
        }

        public ObservableCollection<string> Stocks4Index(string index)
        {
            MarketQuote quote = MarketData.Find(index);
            return new ObservableCollection<string>(quote == null || quote.Kind != "index" ? new string[0] : quote.Extra.Split(' ', StringSplitOptions.RemoveEmptyEntries));
        }

        public ObservableCollection<string> IndexList()
        {
            return new ObservableCollection<string>(MarketData.OfKind("index").Select(q => q.Symbol));
        }

        public ObservableCollection<string> Commodities()
        {
            ObservableCollection<string> lines = new ObservableCollection<string>();
            foreach (IGrouping<string, MarketQuote> group in MarketData.OfKind("commodity").GroupBy(q => q.Exchange))
            {
                lines.Add("TYPE " + group.Key);
                foreach (MarketQuote quote in group)
                {
                    lines.Add(quote.Symbol.Substring(1) + "|" + quote.Name + "|" + quote.Extra);
                }
            }
            return lines;
        }
    }
}
