// Replaces the data of the outside market-data services (quotes, quote pages, symbol search) and the game
// server's market data: the stocks, indices with their components, currency rates and commodity groups of
// the small data file marketdata.txt of this folder (embedded in the program).
using System.Globalization;
using System.Reflection;

namespace StockGameServer
{
    /// <summary>
    /// One line of marketdata.txt: kind;symbol;name;exchange;price;change;yearLow;yearHigh;volume;extra.
    /// </summary>
    public sealed class MarketQuote
    {
        public string Kind;
        public string Symbol;
        public string Name;
        public string Exchange;
        public double Price;
        public double Change;
        public double YearLow;
        public double YearHigh;
        public long Volume;
        public string Extra;

        public double PreviousClose
        {
            get { return this.Price - this.Change; }
        }

        public double PercentChange
        {
            get { return this.PreviousClose == 0 ? 0 : 100 * this.Change / this.PreviousClose; }
        }
    }

    public static class MarketData
    {
        public static readonly List<MarketQuote> Quotes = Load();

        private static List<MarketQuote> Load()
        {
            using StreamReader reader = new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("marketdata.txt"));
            List<MarketQuote> quotes = new List<MarketQuote>();
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                if (line.Trim().Length == 0 || line.StartsWith('#'))
                {
                    continue;
                }
                string[] f = line.Split(';');
                quotes.Add(new MarketQuote
                {
                    Kind = f[0], Symbol = f[1], Name = f[2], Exchange = f[3],
                    Price = double.Parse(f[4], CultureInfo.InvariantCulture),
                    Change = double.Parse(f[5], CultureInfo.InvariantCulture),
                    YearLow = double.Parse(f[6], CultureInfo.InvariantCulture),
                    YearHigh = double.Parse(f[7], CultureInfo.InvariantCulture),
                    Volume = long.Parse(f[8], CultureInfo.InvariantCulture),
                    Extra = f[9],
                });
            }
            return quotes;
        }

        public static MarketQuote Find(string symbol)
        {
            return Quotes.FirstOrDefault(q => string.Equals(q.Symbol, symbol, StringComparison.OrdinalIgnoreCase));
        }

        public static IEnumerable<MarketQuote> OfKind(string kind)
        {
            return Quotes.Where(q => q.Kind == kind);
        }

        /// <summary>
        /// US dollars per unit of the currency the symbol is quoted in: the currency whose line lists the
        /// symbol's exchange suffix (rates are units per US dollar); 1 for everything else.
        /// </summary>
        public static double CurrencyFactor(string symbol)
        {
            int dot = symbol.LastIndexOf('.');
            if (dot < 0 || symbol[0] == '^' || symbol[0] == '|')
            {
                return 1;
            }
            string suffix = symbol.Substring(dot);
            MarketQuote rate = OfKind("currency").FirstOrDefault(q => q.Extra.Split(' ').Contains(suffix, StringComparer.OrdinalIgnoreCase));
            return rate == null ? 1 : 1 / rate.Price;
        }
    }
}
