/*
 * Keeps the leader board rows shown in a ListBox, built from a list of LeaderBoardData received
 * from the server. SetAndRefresh stores that list, uses UpdateEntry to move the current player to
 * the rank their on-screen values earn, and then calls Rebuild to turn the list into numbered
 * rows. If the player is not in the list, their server rank is requested and
 * AddCurrentPlayerInList appends a row for them when it arrives. The last constructed instance is
 * reachable through GetCurrent, and ToLeaderBoardText renders the rows as text lines joined by
 * "<br />".
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using TheStockGame.TheStockGameServiceReference;

namespace TheStockGame.Utilities
{
    /// <summary>
    /// Creates a List that can be used as the source into a ListBox for displaying Leader Board information
    /// </summary>
    public sealed class LeaderBoardCollection : ObservableCollection<LeaderBoardEntry>
    {
        private List<LeaderBoardData> _leadersList;
        /// <summary>
        /// Each constructor call overwrites this, so GetCurrent returns the most recently created
        /// collection.
        /// </summary>
        private static LeaderBoardCollection _instance;

        /// <summary>
        /// Initializes an instance of the class
        /// </summary>
        public LeaderBoardCollection()
        {
            _instance = this;
        }

        /// <summary>
        /// Returns the collection with the leaders
        /// </summary>
        public List<LeaderBoardData> GetEntries()
        {
            return this._leadersList;
        }

        /// <summary>
        /// Sets the collection with the leaders
        /// </summary>
        public void SetEntries(List<LeaderBoardData> leaders)
        {
            this._leadersList = leaders;
        }

        /// <summary>
        /// Returns an instance to this object
        /// </summary>
        public static LeaderBoardCollection GetCurrent()
        {
            return LeaderBoardCollection._instance;
        }

        /// <summary>
        /// Updates the collection with the leaders and the current player (if it is not in the list)
        /// </summary>
        public void SetAndRefresh(List<LeaderBoardData> leaders)
        {
            SetEntries(leaders);

            // The current user and the game page texts are only read outside the design tool;
            // inside the designer the list is shown as received.
            if (!DesignerProperties.IsInDesignTool)
            {
                string playerName = AppSettings.GetCurrentUser().Name;
                string currentPortfolio = GamePages.Instance().cashValueText.Text;
                string currentCash = GamePages.Instance().cashTitleText.Text;

                UpdateEntry(playerName, currentPortfolio, currentCash);
            }
            Rebuild();
        }

        /// <summary>
        /// Refreshes the UI with all the players loaded from server
        /// </summary>
        public void Rebuild()
        {
            // SetEntries must have run before this, because enumerating a null list throws. Labels
            // come out as "N1.", "N2." and so on, in list order.
            this.Clear();
            int i = 1;
            string formatString;
            foreach (LeaderBoardData leader in GetEntries())
            {
                formatString = String.Format("N{0}.", i++);
                this.Add(new LeaderBoardEntry(formatString, leader.Name, leader.Portfolio, leader.Cash));
            }
        }

        /// <summary>
        /// Updates the leaders list in case the player is entering or departing the leader board
        /// </summary>
        /// <param name="playerName"></param>
        /// <param name="currentPortfolio"></param>
        /// <param name="currentCash"></param>
        public void UpdateEntry(string playerName, string currentPortfolio, string currentCash)
        {
            LeaderBoardData currentPlayer = new LeaderBoardData();

            // The counter is declared outside the loop because its final value records whether the
            // player was found. After a break it is below Count; if the loop runs out it equals
            // Count.
            int i = 0;
            for (; i < GetEntries().Count; i++)
            {
                currentPlayer = GetEntries()[i];
                if (currentPlayer.Name == playerName)
                {
                    if (currentPortfolio != LocalizedStrings.GetDefaultValue())
                    {
                        // The on-screen texts replace the stored numbers only when they differ
                        // from the localized default, so a placeholder text keeps the server
                        // value.
                        currentPlayer.Portfolio = NumberParser.ConvertDollarValueToDouble(currentPortfolio, null);
                    }
                    if (currentCash != LocalizedStrings.GetDefaultValue())
                    {
                        currentPlayer.Cash = NumberParser.ConvertDollarValueToDouble(currentCash, null);
                    }
                    break;
                }
            }
            if (i < GetEntries().Count)
            {
                // The player is taken out and put back at the first row whose total they beat. For
                // example, a player with 1000 + 500 = 1500 against a leader with 1200 + 300 = 1500
                // is a tie within 0.01. Because 1000 is not greater than 1200, the player goes
                // below that leader.
                GetEntries().Remove(currentPlayer);
                i = 0;
                for (; i < GetEntries().Count; i++)
                {
                    LeaderBoardData leader = GetEntries()[i];

                    double leaderTotal = leader.Portfolio + leader.Cash;

                    double currentPlayerTotal = currentPlayer.Portfolio + currentPlayer.Cash;
                    if (currentPlayerTotal > leaderTotal || (Math.Abs(currentPlayerTotal - leaderTotal) < 0.01 && currentPlayer.Portfolio > leader.Portfolio))
                    {
                        GetEntries().Insert(i, currentPlayer);
                        break;
                    }
                }
                // No row was beaten, so the player is appended. This also covers a list that held
                // only the player and is empty after the removal.
                if (i == GetEntries().Count)
                {
                    GetEntries().Insert(i, currentPlayer);
                }
                AppUtilities.UpdateLiveTile(currentPlayer.Portfolio + currentPlayer.Cash);
            }

            // After any reinsertion the counter is below Count, because Count grew or the loop
            // broke early. So this branch runs only when the player was never found.
            if ((i >= GetEntries().Count))
            {
                // The current player is not in the leader board; its rank is fetched
                StockServiceProxy.GetInstance().FetchRank(playerName, new IntCallback(AddCurrentPlayerInList));
            }
        }

        /// <summary>
        /// Adds the current player to the list
        /// </summary>
        private void AddCurrentPlayerInList(int position)
        {
            // A negative rank is ignored and no row is added.
            if (position < 0)
            {
                return;
            }
            double portfolio = 0;
            double cash = 0;
            if (GamePages.Instance().cashValueText.Text != LocalizedStrings.GetDefaultValue())
            {
                portfolio = NumberParser.ConvertDollarValueToDouble(GamePages.Instance().cashValueText.Text, null);
            }
            if (GamePages.Instance().cashTitleText.Text != LocalizedStrings.GetDefaultValue())
            {
                cash = NumberParser.ConvertDollarValueToDouble(GamePages.Instance().cashTitleText.Text, null);
            }
            // The row is appended after the rows that Rebuild has already produced, and is
            // labelled with the server rank instead of a running index.
            string positionString = String.Format("N{0}.", position);
            this.Add(new LeaderBoardEntry(positionString, AppSettings.GetCurrentUser().Name, portfolio, cash));
            AppUtilities.UpdateLiveTile(portfolio + cash);
        }

        /// <summary>
        /// Returns the leader board in a text format
        /// </summary>
        public string ToLeaderBoardText()
        {
            string output = String.Empty;
            int position = 1;
            string lineFormat = StringTable.Get(909575548);

            // Title
            string writeLine = String.Format(lineFormat, StringTable.Get(909575506)
                                                       , LocalizedStrings.NameHeader()
                                                       , LocalizedStrings.ValueHeader()
                                                       , LocalizedStrings.HoldingsHeader()
                                                       , LocalizedStrings.TotalHeader()
                                                       , LocalizedStrings.Space());

            output += writeLine + "<br />";
            foreach (LeaderBoardEntry item in this.Items)
            {
                // Rows without a name are skipped and do not use up a position, so the numbers in
                // the text stay consecutive.
                if (String.IsNullOrEmpty(item.Name))
                {
                    continue;
                }
                string index = position++.ToString(StringTable.Get(909583487), Palette.currentNumberFormat);
                string totalPortfolio = AppUtilities.FormatPriceText(item.GetPortfolio() + item.GetCash());
                string portfolio = AppUtilities.FormatPriceText(item.GetPortfolio());
                string cash = AppUtilities.FormatPriceText(item.GetCash());

                writeLine = String.Format(lineFormat, index, item.Name, portfolio, cash, totalPortfolio, StringTable.Get(909575512));
                output += writeLine + "<br />";
            }
            return output;

        }
    }
}
