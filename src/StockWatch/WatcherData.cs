using System;

namespace StockWatch
{
    /// <summary>
    /// A price watch of a stock, kept in the settings.
    /// </summary>
    public sealed class WatcherData
    {
        public WatcherData()
        {
        }

        public WatcherData(string name, string symbol, string market, double priceStart, double priceGoalDown, double priceGoalUp)
        {
            this.Name = name;
            this.Symbol = symbol;
            this.Market = market;
            this.PriceStart = priceStart;
            this.PriceNow = priceStart;
            this.PriceGoalDown = priceGoalDown;
            this.PriceGoalUp = priceGoalUp;
        }

        public string Name { get; set; }

        public string Symbol { get; set; }

        public string Market { get; set; }

        public double PriceStart { get; set; }

        public double PriceNow { get; set; }

        /// <summary>
        /// The lower limit, negative when there is none.
        /// </summary>
        public double PriceGoalDown { get; set; }

        /// <summary>
        /// The upper limit, negative when there is none.
        /// </summary>
        public double PriceGoalUp { get; set; }

        /// <summary>
        /// When the watch was notified.
        /// </summary>
        public DateTime DateTime { get; set; }

        /// <summary>
        /// Orders the watches by name.
        /// </summary>
        public static int Sort(WatcherData first, WatcherData second)
        {
            return string.Compare(first.Name, second.Name, StringComparison.CurrentCulture);
        }
    }
}
