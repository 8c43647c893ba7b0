using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace TheStockGame.Utilities
{
    /// <summary>
    /// Creates a List of the currencies with their rates in dollars, euros and yen
    /// </summary>
    public sealed class CurrencyExchangeCollection : ObservableCollection<CurrencyItem>
    {
        /// <summary>
        /// Shows a row for each currency rate; without rates the list stays as it was
        /// </summary>
        public void SetRates(Dictionary<string, Pair<DateTime, double>> rates)
        {
            if (rates == null)
            {
                return;
            }
            CurrencyItem.SetRates(rates);
            this.Clear();
            for (int i = 0; i < rates.Count; i++)
            {
                this.Add(new CurrencyItem(i));
            }
        }

        /// <summary>
        /// Updates the watch icon of all items in collection
        /// </summary>
        public void Refresh()
        {
            foreach (CurrencyItem item in this.Items)
            {
                item.UpdateWatchIcon();
            }
        }

        /// <summary>
        /// Updates the sell icon of all items in collection
        /// </summary>
        public void UnhighlightItems()
        {
            foreach (CurrencyItem item in this.Items)
            {
                item.UpdateSellVisibility();
            }
        }
    }
}
