// Stand-in for the game's own server (TheStockGameServices): its players and their accounts, kept in memory.

namespace StockGameServer
{
    public sealed class Holding
    {
        public string Symbol;
        public long Shares;
        public double Units;
        public double BuyPrice;
        public double BuyConversion;
    }

    public sealed class Player
    {
        public string Name;
        public string PasswordHash;
        public string EMail;
        public string Channel;
        public double Cash = GameStore.StartingCash;
        public List<Holding> Holdings = new List<Holding>();
        public int TradeCount;
        public SortedDictionary<DateTime, double> History = new SortedDictionary<DateTime, double>();
    }

    public static class GameStore
    {
        public const double StartingCash = 100000;

        internal static readonly Dictionary<string, Player> Players = new Dictionary<string, Player>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Sets the player's cash plus holdings of a past day, as the server records one a day.
        /// </summary>
        public static void SeedHistory(string userName, DateTime day, double sum)
        {
            lock (Players)
            {
                Players[userName].History[day.Date] = sum;
            }
        }

        /// <summary>
        /// The push channel uri the player's phone sent last (CheckUser).
        /// </summary>
        public static string Channel(string userName)
        {
            lock (Players)
            {
                return Players[userName].Channel;
            }
        }

        internal static Player Find(string userName, string passwordHash)
        {
            Player player;
            return userName != null && Players.TryGetValue(userName, out player) && player.PasswordHash == passwordHash ? player : null;
        }

        /// <summary>
        /// Current value of the holdings at market prices, in US dollars.
        /// </summary>
        internal static double Portfolio(Player player)
        {
            double sum = 0;
            foreach (Holding holding in player.Holdings)
            {
                MarketQuote quote = MarketData.Find(holding.Symbol);
                double price = quote == null ? holding.BuyPrice : quote.Price;
                sum += holding.Symbol[0] == '|' ? holding.Units * price : holding.Shares * price * MarketData.CurrencyFactor(holding.Symbol);
            }
            return sum;
        }

        /// <summary>
        /// Records today's cash plus holdings.
        /// </summary>
        internal static void Record(Player player)
        {
            player.History[DateTime.Today] = Math.Round(player.Cash + Portfolio(player), 2);
        }

        internal static List<Player> Ranking()
        {
            return Players.Values.OrderByDescending(p => p.Cash + Portfolio(p)).ThenByDescending(Portfolio).ToList();
        }
    }
}
