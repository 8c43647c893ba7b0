using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using TheStockGame.TheStockGameServiceReference;
using TheStockGameServices.Utilities;

namespace TheStockGame.Utilities
{
    /// <summary>
    /// Creates a List of indices, or of the stocks of an index, with their quotes
    /// </summary>
    public sealed class IndicesCollection : ObservableCollection<QuoteRow>
    {
        /// <summary>
        /// Returns the stocks to price for the given index symbols
        /// </summary>
        public static List<TinyStock> EnsureIndices(List<string> symbols)
        {
            return symbols == null ? null : symbols.Select(symbol => new TinyStock { Symbol = symbol }).ToList();
        }

        /// <summary>
        /// Shows the priced indices with their names; without prices the list stays as it was
        /// </summary>
        public void EnsureIndices(List<TinyStock> indices)
        {
            if (indices == null)
            {
                return;
            }
            this.Clear();
            for (int i = 0; i < indices.Count; i++)
            {
                ExtendedNameData details = GetDetails<ExtendedNameData>(i);
                this.Add(new QuoteRow(ChooseName(details == null ? null : details.Name, indices[i].Symbol), indices[i].Symbol, indices[i].Price, indices[i].Change, indices[i].PercentChange));
            }
        }

        /// <summary>
        /// Shows the priced stocks of an index with their names, exchanges and currency conversions
        /// </summary>
        public void SetIndicesDetailed(List<TinyStock> stocks)
        {
            if (stocks == null)
            {
                return;
            }
            this.Clear();
            for (int i = 0; i < stocks.Count; i++)
            {
                ExtendedStockData details = GetDetails<ExtendedStockData>(i);
                string market = details == null ? string.Empty : details.StockExchange;
                this.Add(new QuoteRow(ChooseName(details == null ? null : details.Name, stocks[i].Symbol), stocks[i].Symbol, stocks[i].Price, stocks[i].Change, stocks[i].PercentChange, market, stocks[i].CurrencyConversion));
            }
        }

        /// <summary>
        /// Updates the sell icon of all items in collection
        /// </summary>
        public void UnhighlightItems()
        {
            foreach (QuoteRow row in this.Items)
            {
                row.RefreshSellVisibility();
            }
        }

        private static T GetDetails<T>(int index) where T : class
        {
            List<object> details = StockServiceProxy.GetInstance().GetQuoteLoader().GetExtraItems();
            return details != null && index < details.Count ? details[index] as T : null;
        }

        private static string ChooseName(string name, string symbol)
        {
            return string.IsNullOrEmpty(name) ? symbol : name;
        }
    }
}
