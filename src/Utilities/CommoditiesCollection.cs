using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using TheStockGame.TheStockGameServiceReference;

namespace TheStockGame.Utilities
{
    /// <summary>
    /// Creates a List of the commodity groups; an opened group lists its commodities below its title
    /// </summary>
    public sealed class CommoditiesCollection : ObservableCollection<IndexEntryModel>
    {
        private Dictionary<string, List<Pair<string, string>>> groups = new Dictionary<string, List<Pair<string, string>>>();

        /// <summary>
        /// Returns the groups: for each group name the commodities' symbols and names
        /// </summary>
        public Dictionary<string, List<Pair<string, string>>> GetGroups()
        {
            return this.groups;
        }

        /// <summary>
        /// Shows the titles of the given groups
        /// </summary>
        public void Reload(Dictionary<string, List<Pair<string, string>>> commodities)
        {
            if (commodities == null)
            {
                return;
            }
            this.groups = commodities;
            this.Clear();
            foreach (string group in commodities.Keys)
            {
                this.Add(new IndexEntryModel(group));
            }
        }

        /// <summary>
        /// Lists the priced commodities of the group chosen on the main page below its title
        /// </summary>
        public void AddGroupedStocks(List<TinyStock> stocks)
        {
            string group = GamePages.Instance().GetSelectedCommodityGroup();
            List<Pair<string, string>> names;
            if (stocks == null || !this.groups.TryGetValue(group, out names))
            {
                return;
            }
            int position = this.IndexOf(this.First(item => item.GetStock() == null && item.GetTitle() == group)) + 1;
            for (int i = 0; i < stocks.Count && i < names.Count; i++)
            {
                this.Insert(position + i, new IndexEntryModel(stocks[i], names[i].GetSecond()));
            }
        }

        /// <summary>
        /// Closes the group: removes the commodities below its title
        /// </summary>
        public void RemoveGroup(string name)
        {
            int position = this.IndexOf(this.First(item => item.GetStock() == null && item.Name == name)) + 1;
            while (position < this.Count && this[position].GetStock() != null)
            {
                this.RemoveAt(position);
            }
        }

        /// <summary>
        /// Reloads the prices of the listed commodities, or the groups when none is open
        /// </summary>
        public void SubscribeStocks()
        {
            List<TinyStock> stocks = this.Where(item => item.GetStock() != null).Select(item => item.GetStock()).ToList();
            if (stocks.Count == 0)
            {
                StockServiceProxy.GetInstance().FetchCommodities(new NestedTableCallback(this.Reload));
                return;
            }
            StockServiceProxy.GetInstance().LoadPrices(stocks, new TinyStockListCallback(this.ShowPrices), null);
        }

        /// <summary>
        /// Renews the commodities' entries, whose stocks got the new prices
        /// </summary>
        private void ShowPrices(List<TinyStock> stocks)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].GetStock() != null)
                {
                    this[i] = new IndexEntryModel(this[i].GetStock(), this[i].GetTitle());
                }
            }
        }
    }
}
