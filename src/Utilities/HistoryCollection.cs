using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using TheStockGame.TheStockGameServiceReference;

namespace TheStockGame.Utilities
{
    /// <summary>
    /// Creates a List of the player's daily totals, drawn by the main page's history graph
    /// </summary>
    public sealed class HistoryCollection : ObservableCollection<DailySum>
    {
        /// <summary>
        /// Shows the daily totals from the oldest on and draws them
        /// </summary>
        public void LoadHistory(List<DateSum> history)
        {
            if (history == null)
            {
                return;
            }
            this.Clear();
            foreach (DateSum sum in history.OrderBy(day => day.DateTime))
            {
                this.Add(new DailySum(sum));
            }
            GamePages.Instance().GetHistoryGraph().Render(this.Items.ToList());
        }

        /// <summary>
        /// Returns the daily totals in a text format
        /// </summary>
        public string BuildSummary()
        {
            string output = "<br />" + LocalizedStrings.HistoryHeader() + "<br />";
            foreach (DailySum item in this.Items)
            {
                output += item.DateAsString + LocalizedStrings.Space() + item.SumAsString + "<br />";
            }
            return output;
        }
    }
}
