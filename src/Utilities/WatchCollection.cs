/*
 * Rebuilds the watch list with one WatchedStockModel for each saved watcher, passing each
 * watcher's position in AppSettings.GetWatchers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using TheStockGame.TheStockGameServiceReference;

namespace TheStockGame.Utilities
{
    /// <summary>
    /// Creates a list of the watched stocks
    /// </summary>
    public sealed class WatchCollection : ObservableCollection<WatchedStockModel>
	{
		private static List<TinyStock> _stocksToLook;

        /// <summary>
        /// Instantiates the class.
        /// </summary>
        public WatchCollection()
        {
        }

		public static List<TinyStock> GetWatchedStocks()
		{
			return WatchCollection._stocksToLook;
		}

        public void LoadWatchList(string newName)
        {
            this.Clear();

            // An empty name leaves the previously highlighted watcher name unchanged.
            if (!String.IsNullOrEmpty(newName))
            {
                WatchedStockModel.SetHighlightedWatcherName(newName);
            }

            // In the design tool the list stays empty, because saved settings are not read there.
            if (!DesignerProperties.IsInDesignTool)
            {
                int n = 0;
                foreach (StockWatch.WatcherData watcher in AppSettings.GetWatchers())
                {
                    this.Add(new WatchedStockModel(n++));
                }

            }
		}
	}
}
