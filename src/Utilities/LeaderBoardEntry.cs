namespace TheStockGame.Utilities
{
    /// <summary>
    /// A player on the leader board.
    /// </summary>
    public sealed class LeaderBoardEntry
    {
        private readonly double portfolio;
        private readonly double cash;

        public LeaderBoardEntry(string rank, string name, double portfolio, double cash)
        {
            this.Rank = rank;
            this.Name = name;
            this.portfolio = portfolio;
            this.cash = cash;
        }

        public string Rank { get; private set; }

        public string Name { get; private set; }

        public string Portfolio
        {
            get { return AppUtilities.FormatPriceText(this.portfolio); }
        }

        public string Cash
        {
            get { return AppUtilities.FormatPriceText(this.cash); }
        }

        public double GetPortfolio()
        {
            return this.portfolio;
        }

        public double GetCash()
        {
            return this.cash;
        }
    }
}
